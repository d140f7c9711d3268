/// <summary>
/// Holds a PayContext together with a label string given at construction.
/// </summary>
public class PackBinding
{
    public PayContext Context;
    public string Label;

    public PackBinding(PayContext context, string label)
    {
        Context = context;
        Label = label;
    }
}
