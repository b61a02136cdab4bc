namespace librets {

/// <summary>
/// Only the count type of a search is used by this binding (DmqlQuery.GetCountType and
/// SetCountType).
/// </summary>
public class SearchRequest {
  /// <summary>
  /// Crosses to native code as its int, so the values are those of stub::CountType.
  /// </summary>
  public enum CountType {
    NO_RECORD_COUNT = 0,
    RECORD_COUNT_AND_RESULTS = 1,
    RECORD_COUNT_ONLY = 2,
  }
}

}
