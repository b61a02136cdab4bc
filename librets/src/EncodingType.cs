namespace librets {

/// <summary>
/// The character encoding of a search result set; crosses to native code as its int.
/// </summary>
public enum EncodingType {
  DEFAULT_ENCODING = 0,
  ISO_ENCODING = 1,
  UTF8_ENCODING = 2,
}

}
