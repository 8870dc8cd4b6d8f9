namespace Engine {

/// <summary>
/// Carries a script's callback to the engine: the wrappers hand the engine a GCHandle to it, and
/// the engine invokes the delegate kept in callback.
/// </summary>
public class Delegate {
  public delegate void TimeCallback();
  public delegate void NotificationCallback(Node node);
  /// <summary>
  /// speed is the contact's relative speed, the value held against the threshold.
  /// </summary>
  public delegate void ContactCallback(Node node, float speed);

  public System.Delegate callback;

  public Delegate(TimeCallback callback) {
    this.callback = callback;
  }

  public Delegate(NotificationCallback callback) {
    this.callback = callback;
  }

  public Delegate(ContactCallback callback) {
    this.callback = callback;
  }
}

}
