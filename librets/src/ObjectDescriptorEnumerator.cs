namespace librets {

using System;
using System.Collections;

/// <summary>
/// Walks a GetObjectResponse through NextObject. The response hands each descriptor out once,
/// so the walk cannot be restarted.
/// </summary>
public class ObjectDescriptorEnumerator : IEnumerator {
  private GetObjectResponse response;
  private ObjectDescriptor current;

  public ObjectDescriptorEnumerator(GetObjectResponse response) {
    this.response = response;
  }

  public ObjectDescriptor Current {
    get {
      if (current == null)
        throw new InvalidOperationException("No current object.");
      return current;
    }
  }

  object IEnumerator.Current {
    get {
      return Current;
    }
  }

  public bool MoveNext() {
    current = response.NextObject();
    return current != null;
  }

  public void Reset() {
    throw new NotSupportedException("A GetObjectResponse is read once.");
  }
}

}
