/*
 * Unity component that holds one current StateMachineState and switches it only while active, when
 * the target lists the current state in CanEnterFrom. A switch calls OnExit on the old state, then
 * OnEnter on the new one. A serialized sequence can be stepped through by index, starting from its
 * first entry after the first frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class StateMachine :MonoBehaviour
{
    [SerializeField]
    private StateMachineState[] stateSequence;
    /// <summary>
    /// Starts at 0, matching the entry Init tries to enter first.
    /// </summary>
    private int currentIndex;
    [SerializeField]
    private StateMachineState state;
    [SerializeField]
    private bool _active=true;

    public StateMachineState State
    {
        get
        {
            return state;
        }

        private set
        {
            state = value;
        }
    }


    public bool Active{
        set{_active=value;}
        get{return _active;}
    }



    public bool ChangeState(StateMachineState to)
    {
        if (CanChangeState(to))
        {
            if (State)
                State.OnExit();

            State = to;
            if (to)
                to.OnEnter();
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool CanChangeState(StateMachineState to)
    {
        if (!Active)
        {
            return false;
        }
         

        if (to == null)
            return false;
        // With no current state, any non-null target is accepted.
        if (state != null && !to.CanEnterFrom.Any(s => s == state))
            return false;
        return true;
    }


    public bool MoveSequenceForward(){
        // The index moves first, then steps back if it leaves the array or the change is refused,
        // so it keeps pointing at the current entry.
        currentIndex++;
        if (currentIndex < stateSequence.Length && ChangeState(stateSequence[currentIndex]))
        {
            return true;
        }
        else
        {
            currentIndex--;
            return false;
        }
    }
        
    public bool MoveSequenceBackward(){
        currentIndex--;
        if (currentIndex >= 0 && ChangeState(stateSequence[currentIndex]))
        {
            return true;
        }
        else
        {
            currentIndex++;
            return false;
        }
    }

    private void Start() {
        StartCoroutine(Init());
    }

    private IEnumerator Init() {
        yield return new WaitForEndOfFrame();
        // With an empty sequence, the state keeps whatever was set in the inspector.
        if (stateSequence.Length > 0)
        {
            ChangeState(stateSequence[0]);
        }
    }
}
