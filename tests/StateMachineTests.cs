/*
 * Tests StateMachine on three states chained a–b–c, where a and c are entered only from b. xUnit
 * builds a fresh instance per test, so listeners never carry over.
 */
using UnityEngine;
using Xunit;

public class StateMachineTests
{
    private StateMachineState a = new(), b = new(), c = new();
    private StateMachine machine = new();

    public StateMachineTests()
    {
        Engine.Set(a, "canEnterFrom", new[] { b });
        Engine.Set(b, "canEnterFrom", new[] { a, c });
        Engine.Set(c, "canEnterFrom", new[] { b });
        Engine.Set(machine, "stateSequence", new[] { a, b, c });
    }

    [Fact]
    public void StartsAfterTheOpeningFrameAndStopsAtEachEnd()
    {
        Engine.Start(machine);
        // State stays null until EndFrame resumes what Start began, after which a, the first
        // entry, is current.
        Assert.Null(machine.State);
        Engine.EndFrame();
        Assert.Same(a, machine.State);
        Assert.False(machine.MoveSequenceBackward());
        // With Active false, a forward move is refused even though b exists.
        machine.Active = false;
        Assert.False(machine.MoveSequenceForward());
        machine.Active = true;
        machine.MoveSequenceForward();
        machine.MoveSequenceForward();
        // From c, the last entry, a third forward step returns false and State stays c.
        Assert.False(machine.MoveSequenceForward());
        Assert.Same(c, machine.State);
        machine.Active = false;
        Assert.False(machine.MoveSequenceBackward());
        machine.Active = true;
        machine.MoveSequenceBackward();
        machine.MoveSequenceBackward();
        Assert.Same(a, machine.State);
    }

    [Fact]
    public void ChangesStateOnlyUnderItsRules()
    {
        // With no current state, a is accepted even though it lists only b.
        Assert.True(machine.ChangeState(a));
        Assert.False(machine.ChangeState(null));
        // c accepts only b as a predecessor, so moving from a fails.
        Assert.False(machine.ChangeState(c));
        var seen = new System.Collections.Generic.List<StateMachineState>();
        // Both listeners record State when fired, so seen shows a still current on exit and b
        // already current on enter.
        a.onExit.AddListener(() => seen.Add(machine.State));
        b.onEnter.AddListener(() => seen.Add(machine.State));
        Assert.True(machine.ChangeState(b));
        Assert.Equal(new[] { a, b }, seen);
    }
}
