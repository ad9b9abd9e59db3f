/*
 * Lists the states this one may be entered from, set through the private serialized field, and
 * raises onEnter or onExit when OnEnter or OnExit is called.
 */
using UnityEngine;
using UnityEngine.Events;

public class StateMachineState : MonoBehaviour
{
    [SerializeField]
    private StateMachineState[] canEnterFrom = { };
    public UnityEvent onEnter = new();
    public UnityEvent onExit = new();

    public StateMachineState[] CanEnterFrom
    {
        get { return canEnterFrom; }
    }

    public void OnEnter()
    {
        onEnter.Invoke();
    }

    public void OnExit()
    {
        onExit.Invoke();
    }
}
