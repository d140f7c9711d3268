/// <summary>
/// Holds two double values in private fields and exposes each through one property plus many
/// numbered getter and setter methods that read or write that field directly, with no validation,
/// conversion or events. Because they share storage, a value written by any setter for the first
/// value is returned by the FirstValue property and by each GetFirstValue method, and likewise for
/// the second value. Calls need no particular order: a new instance starts with both values at 0.0,
/// and the last write to a field wins.
/// </summary>
public sealed class DoubleValuePair
{
    // Fields
    private double firstValue;
    /// <summary>
    /// Backing storage for the second value; like firstValue it stays 0.0 until set, and it is
    /// written by the SecondValue setter and by each SetSecondValue method.
    /// </summary>
    private double secondValue;

    /// <summary>
    /// The SpecialName attribute flags this method in metadata as having a special name, the flag
    /// compilers set on property accessors; on an ordinary method it does not turn the method into
    /// a property. Values such as NaN or infinity are stored as given.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void SetFirstValue(double a) { firstValue = a; }

    /// <summary>
    /// Returns the current secondValue, so after SetSecondValue(2.5) this returns 2.5, exactly as
    /// the SecondValue property would.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue2() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue3() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue2(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFirstValue2(double a) { firstValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue4() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue5() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue3(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue2() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue3() { return firstValue; }

    /// <summary>
    /// The only property for the second value; its getter and setter touch secondValue directly, so
    /// assigning SecondValue = 3.0 makes each GetSecondValue method return 3.0.
    /// </summary>
    public double SecondValue
    {
        get { return secondValue; }
        set { secondValue = value; }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue4() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFirstValue3(double a) { firstValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue4(double a) { secondValue = a; }

    /// <summary>
    /// Leaves both fields at their default of 0.0, so callers set the values after construction
    /// through the properties or the setter methods.
    /// </summary>
    public DoubleValuePair() { }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFirstValue4(double a) { firstValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue6() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue7() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFirstValue5(double a) { firstValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFirstValue6(double a) { firstValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue8() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue5() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue6() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue9() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue5(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue7() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue8() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue9() { return firstValue; }

    /// <summary>
    /// Property view of firstValue, interchangeable with the numbered methods: after
    /// SetFirstValue7(1.5) this getter returns 1.5, and assigning FirstValue = -4 makes
    /// GetFirstValue13 return -4.
    /// </summary>
    public double FirstValue
    {
        get { return firstValue; }
        set { firstValue = value; }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue10() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue6(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue11() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetFirstValue7(double a) { firstValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue12() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue10() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetFirstValue13() { return firstValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue7(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue11() { return secondValue; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue8(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue9(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue10(double a) { secondValue = a; }

    [System.Runtime.CompilerServices.SpecialName]
    public double GetSecondValue12() { return secondValue; }

    /// <summary>
    /// Like the other second-value setters, this overwrites secondValue unconditionally, discarding
    /// any earlier value, including one set through the SecondValue property.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void SetSecondValue11(double a) { secondValue = a; }
}
