/*
 * Wires states a, b and c as a chain entered through b, lets the machine's opening frame pass,
 * then walks the sequence forward to its end and back, logging each enter and exit.
 */
using System;
using UnityEngine;

StateMachineState a = new(), b = new(), c = new();
Wire(a, "A", b);
Wire(b, "B", a, c);
Wire(c, "C", b);
var machine = new StateMachine();
Engine.Set(machine, "stateSequence", new[] { a, b, c });
Engine.Start(machine);
Engine.EndFrame();
while (machine.MoveSequenceForward()) { }
while (machine.MoveSequenceBackward()) { }

void Wire(StateMachineState state, string name, params StateMachineState[] from)
{
    Engine.Set(state, "canEnterFrom", from);
    state.onEnter.AddListener(() => Console.WriteLine("enter " + name));
    state.onExit.AddListener(() => Console.WriteLine("exit " + name));
}
