/*
 * Wraps Entitas Systems as Feature; both constructors call the parameterless base constructor.
 */
using Entitas;

#pragma warning disable 1591
public class Feature : Systems 
{
    public Feature(string name) : base( ) { }
    public Feature() : base() { }
}
