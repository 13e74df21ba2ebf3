using System;
using System.IO;
using System.Numerics;
using Xunit;

public class ProgramTests {
  [Fact]
  public void MainPrintsTheTraceAndBothResults() {
    var output = new StringWriter();
    var console = Console.Out;
    // Main writes to the console, so output is captured in a StringWriter; the finally block
    // restores the previous writer even if Main throws, so later tests do not write into this
    // buffer.
    Console.SetOut(output);
    try {
      @__default.Main();
    } finally {
      Console.SetOut(console);
    }
    // The comparison is exact: the leading newline and the missing break between the last
    // StateSpace line and the first 5 must match character for character.
    Assert.Equal("\ntest\nStateSpace(5, 1, 0, 5)\ntest\nStateSpace(4, 1, 1, 5)\ntest\nStateSpace(3, 2, 1, 5)"
      + "\ntest2\nStateSpace(2, 3, 2, 5)5\n5", output.ToString());
  }

  [Fact]
  public void FibbGivesFibonacciNumbersAndZeroBelowOne() {
    // A negative input is expected to give zero, the same as zero itself.
    Assert.Equal(BigInteger.Zero, @__default.fibb(-3));
    Assert.Equal(BigInteger.Zero, @__default.fibb(0));
    Assert.Equal(BigInteger.One, @__default.fibb(1));
    Assert.Equal(new BigInteger(55), @__default.fibb(10));
  }

  [Fact]
  public void StateMachineAgreesWithFibb() {
    for (int n = 0; n <= 10; n++) {
      StateSpace finalState;
      // rho builds a start state from n, FibonacciTransitions runs it to a final state, and pi
      // reads the result back out.
      @__default.FibonacciTransitions(@__default.rho(n), out finalState);
      Assert.Equal(@__default.fibb(n), @__default.pi(finalState));
    }
  }

  [Fact]
  public void StateSpaceValuesCompareByTheirFields() {
    var zero = new StateSpace(new StateSpace_StateSpace(0, 0, 0, 0));
    // A parameterless StateSpace must equal one built with all four fields zero.
    Assert.Equal(zero, new StateSpace());
    var state = new StateSpace(new StateSpace_StateSpace(5, 1, 0, 5));
    var same = new StateSpace(new StateSpace_StateSpace(5, 1, 0, 5));
    Assert.Equal(state, same);
    // Values that are equal must also give the same hash code.
    Assert.Equal(state.GetHashCode(), same.GetHashCode());
    Assert.NotEqual(state, new StateSpace(new StateSpace_StateSpace(5, 1, 1, 5)));
  }
}
