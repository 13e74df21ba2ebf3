/*
 * Computes a Fibonacci number in two ways and prints both results. Main builds a start state with
 * rho and runs FibonacciTransitions, which repeatedly turns (a, b) into (a+b, a) while counting i
 * down and prints each intermediate state. pi then takes a from the final state. Main then prints
 * fibb of the same n. StateSpace wraps an immutable record with value equality and a lazily
 * created all-zero default.
 */
using System; 
using System.Numerics; 

public abstract class Base_StateSpace {
}
public class StateSpace_StateSpace : Base_StateSpace {
  public readonly BigInteger i;
  public readonly BigInteger a;
  public readonly BigInteger b;
  public readonly BigInteger n;
  public StateSpace_StateSpace(BigInteger i, BigInteger a, BigInteger b, BigInteger n) {
    this.i = i;
    this.a = a;
    this.b = b;
    this.n = n;
  }
  public override bool Equals(object other) {
    var oth = other as StateSpace_StateSpace;
    return ((oth != null) && this.i.Equals(oth.i) && this.a.Equals(oth.a) && this.b.Equals(oth.b) && this.n.Equals(oth.n));
  }
  public override int GetHashCode() {
    return HashCode.Combine(this.i, this.a, this.b, this.n);
  }
  public override string ToString() {
    return "StateSpace(" + this.i + ", " + this.a + ", " + this.b + ", " + this.n + ")";
  }
}

/// <summary>
/// A default-constructed struct has a null _d, so every member reads through _D, which puts the
/// shared all-zero default in its place.
/// </summary>
public struct StateSpace {
  Base_StateSpace _d;
  static Base_StateSpace theDefault;
  public StateSpace(Base_StateSpace d) {
    this._d = d;
  }
  public Base_StateSpace _D {
    get {
      if ((this._d == null)) {
        this._d = StateSpace.Default;
      }
      return this._d;
    }
  }
  public static Base_StateSpace Default {
    get {
      if ((theDefault == null)) {
        theDefault = new StateSpace_StateSpace(BigInteger.Zero, BigInteger.Zero, BigInteger.Zero, BigInteger.Zero);
      }
      return theDefault;
    }
  }
  public override bool Equals(object other) {
    return ((other is StateSpace) && _D.Equals(((StateSpace)other)._D));
  }
  public override int GetHashCode() {
    return this._D.GetHashCode();
  }
  public override string ToString() {
    return this._D.ToString();
  }
  public bool is_StateSpace { get {
    return this._D is StateSpace_StateSpace;
  } }
  public BigInteger dtor_i {
    get {
      var stateSpace = ((StateSpace_StateSpace)this._D);
      return stateSpace.i;
    }
  }
  public BigInteger dtor_a {
    get {
      var stateSpace = ((StateSpace_StateSpace)this._D);
      return stateSpace.a;
    }
  }
  public BigInteger dtor_b {
    get {
      var stateSpace = ((StateSpace_StateSpace)this._D);
      return stateSpace.b;
    }
  }
  public BigInteger dtor_n {
    get {
      var stateSpace = ((StateSpace_StateSpace)this._D);
      return stateSpace.n;
    }
  }
}


public class @__default {
  /// <summary>
  /// Plain double recursion, so the number of calls grows exponentially with n. Any n at or below
  /// zero gives 0; for example, fibb(5) = fibb(4) + fibb(3) = 3 + 2 = 5.
  /// </summary>
  public static  BigInteger fibb(BigInteger n)
  {
    if ((n) <= (BigInteger.Zero)) {
      return BigInteger.Zero;
    } else {
      if ((n).Equals(BigInteger.One)) {
        return BigInteger.One;
      } else {
        return ((@__default.fibb((n) - (BigInteger.One))) + (@__default.fibb((n) - (new BigInteger(2)))));
      }
    }
  }
  /// <summary>
  /// Each recursive call advances one step, turning (i, a, b) into (i-1, a+b, a), until i is 2 or
  /// less, where one last step is applied and i is set to 0. Traced from rho(5): (5,1,0) → (4,1,1)
  /// → (3,2,1) → (2,3,2) → final (0,5,3), so a is 5.
  /// </summary>
  public static void FibonacciTransitions(StateSpace initialState, out StateSpace finalState)
  {
    finalState = new StateSpace();
    // This stop tests n, not i, and the result then has a = 0.
    if (((initialState).dtor_n).Equals(BigInteger.Zero)) {
      finalState = new StateSpace(new StateSpace_StateSpace(BigInteger.Zero, BigInteger.Zero, BigInteger.Zero, (initialState).dtor_n));
      return ;
    }
    // Any i at or below 2, including zero or negative values when n is nonzero, still gets one
    // final step.
    if (((initialState).dtor_i) <= (new BigInteger(2))) {
      System.Console.Write((Dafny.Sequence<char>.FromString("\ntest2\n")));
      System.Console.Write((initialState));
      finalState = new StateSpace(new StateSpace_StateSpace(BigInteger.Zero, ((initialState).dtor_a) + ((initialState).dtor_b), (initialState).dtor_a, (initialState).dtor_n));
      return ;
    }
    System.Console.Write((Dafny.Sequence<char>.FromString("\ntest\n")));
    System.Console.Write((initialState));
    StateSpace nextFinalState;
    @__default.FibonacciTransitions(new StateSpace(new StateSpace_StateSpace(((initialState).dtor_i) - (BigInteger.One), ((initialState).dtor_a) + ((initialState).dtor_b), (initialState).dtor_a, (initialState).dtor_n)), out nextFinalState);
    finalState = nextFinalState;
  }
  /// <summary>
  /// i holds the number of steps left, starting from (a, b) = (1, 0).
  /// </summary>
  public static StateSpace rho(BigInteger n)
  {
    return new StateSpace(new StateSpace_StateSpace(n, BigInteger.One, BigInteger.Zero, n));
  }
  public static BigInteger pi(StateSpace state) {
    return (state).dtor_a;
  }
  public static void Main()
  {
    BigInteger n = BigInteger.Zero;
    n = new BigInteger(5);
    StateSpace initialState = new StateSpace();
    initialState = @__default.rho(n);
    StateSpace finalState = new StateSpace();
    // For n = 5, both printed values are 5.
    @__default.FibonacciTransitions(initialState, out finalState);
    BigInteger piResult = (@__default.pi(finalState));
    System.Console.Write(piResult.ToString());
    System.Console.Write('\n');
    BigInteger fibbResult = (@__default.fibb(n));
    System.Console.Write(fibbResult.ToString());
  }
}
