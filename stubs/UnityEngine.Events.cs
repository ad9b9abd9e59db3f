// A plain stand-in for Unity's events.
namespace UnityEngine.Events;

public class UnityEvent
{
    private System.Action calls = delegate { };

    public void AddListener(System.Action call) => calls += call;

    public void Invoke() => calls();
}
