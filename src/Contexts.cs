/*
 * Holds one GameContext and one InputContext, created together in the constructor. After creating
 * them, the constructor uses reflection to find every public method on the instance marked
 * PostConstructor and runs each one. A shared instance is created on first read. Reset walks
 * allContexts and resets each context in turn.
 */
using System.Linq;
using System.Reflection;
using Entitas;
using Entitas.CodeGeneration.Attributes;

#pragma warning disable 1591

public class Contexts : Entitas.IContexts 
{
    static Contexts _sharedInstance;
    public static Contexts sharedInstance 
    {
        get 
        {
            // The first read creates the instance, and later reads return that same object.
            if (_sharedInstance == null)
            {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        // Assigning null makes the next read build a fresh Contexts.
        set { _sharedInstance = value; }
    }

    // Contexts
    public GameContext game { get; set; }
    public InputContext input { get; set; }

    /// <summary>
    /// Builds a new array on each call, with game before input.
    /// </summary>
    public IContext[] allContexts { get { return new IContext[] { game, input }; } }

    public Contexts()
    {
        game = new GameContext();
        input = new InputContext();
        // Both contexts are assigned before this runs, so post-constructors see them set. Invoke
        // passes no arguments, so each marked method must take none.
        var postConstructors = GetType().GetMethods()
            .Where(method => System.Attribute.IsDefined(method, typeof(PostConstructorAttribute)));
        foreach (var postConstructor in postConstructors)
        {
            postConstructor.Invoke(this, null);
        }
    }

    public void Reset()
    {
        var contexts = allContexts;
        for (int i = 0, contextsLength = contexts.Length; i < contextsLength; i++)
        {
            var context = contexts[i];
            context.Reset();
        }
    }
}
