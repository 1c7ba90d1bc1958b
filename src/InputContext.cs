/// <summary>
/// Holds input entities, and treats Tap as a unique flag found through the group of entities that
/// carry it.
/// </summary>
public sealed class InputContext : Entitas.Context<InputEntity>
{
    public InputEntity tapEntity
    {
        // Returns null when no entity has Tap; Entitas's GetSingleEntity throws if more than one
        // has it, so Tap must stay on one entity.
        get { return GetGroup(InputMatcher.Tap).GetSingleEntity(); }
    }

    /// <summary>
    /// Tap is unique: true exactly when one entity carries it; clearing destroys that entity.
    /// </summary>
    public bool isTap
    {
        get { return tapEntity != null; }
        set
        {
            var entity = tapEntity;
            // Acts only on a change: setting true while a tap exists creates nothing more, and
            // setting false with no tap does nothing.
            if (value != (entity != null))
            {
                if (value)
                {
                    // The new entity's own isTap setter adds the component, taken from the pool or
                    // the shared instance.
                    CreateEntity().isTap = true;
                }
                else
                {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Sizes each entity for two components, starts creation indices at 0, and gives each entity a
    /// SafeAERC reference counter.
    /// </summary>
    public InputContext()
        : base(
            InputComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Input",
                InputComponentsLookup.componentNames,
                InputComponentsLookup.componentTypes
            ),
            (entity) => new Entitas.SafeAERC(entity)
        )
    {
    }
}
