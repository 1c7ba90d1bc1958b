// Stand-in for Entitas, the entity-component system the game is written on (not served by any
// registry here): a small working version with only the members that the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IComponent { }

    public interface IContext
    {
        void Reset();
    }

    public interface IContexts
    {
        IContext[] allContexts { get; }
    }

    public class EntitasException : Exception
    {
        public EntitasException(string message, string hint)
            : base(hint != null ? message + "\n" + hint : message)
        {
        }
    }

    public class ContextInfo
    {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes)
        {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    /// <summary>
    /// Reference counting of an entity by its owners; the project only creates it.
    /// </summary>
    public sealed class SafeAERC
    {
        /// <summary>
        /// Unlike Entitas's SafeAERC, which keeps a set of owners through Retain and Release, this
        /// one only holds the entity and counts nothing.
        /// </summary>
        public readonly Entity entity;

        public SafeAERC(Entity entity)
        {
            this.entity = entity;
        }
    }

    public class Entity
    {
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        ContextInfo _contextInfo;
        Action<Entity, int> _componentChanged;
        Action<Entity> _destroyed;

        public int creationIndex { get; private set; }
        public bool isEnabled { get; private set; }

        internal void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools,
            ContextInfo contextInfo, Action<Entity, int> componentChanged, Action<Entity> destroyed)
        {
            this.creationIndex = creationIndex;
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _componentChanged = componentChanged;
            _destroyed = destroyed;
            isEnabled = true;
        }

        public Stack<IComponent> GetComponentPool(int index)
        {
            return _componentPools[index] ?? (_componentPools[index] = new Stack<IComponent>());
        }

        public T CreateComponent<T>(int index) where T : new()
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public bool HasComponent(int index)
        {
            return _components[index] != null;
        }

        public IComponent GetComponent(int index)
        {
            if (!HasComponent(index))
            {
                throw new EntitasException("Cannot get component '" + ComponentName(index) + "' from " + this + "!",
                    "You should check if an entity has the component before getting it.");
            }
            return _components[index];
        }

        public void AddComponent(int index, IComponent component)
        {
            CheckEnabled("add", index);
            if (HasComponent(index))
            {
                throw new EntitasException("Cannot add component '" + ComponentName(index) + "' to " + this + "!",
                    "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
            }
            _components[index] = component;
            _componentChanged(this, index);
        }

        /// <summary>
        /// Adds the component when absent; otherwise swaps it in and pools the one it replaces.
        /// </summary>
        public void ReplaceComponent(int index, IComponent component)
        {
            CheckEnabled("replace", index);
            if (!HasComponent(index))
            {
                AddComponent(index, component);
                return;
            }
            Swap(index, component);
        }

        public void RemoveComponent(int index)
        {
            CheckEnabled("remove", index);
            if (!HasComponent(index))
            {
                throw new EntitasException("Cannot remove component '" + ComponentName(index) + "' from " + this + "!",
                    "You should check if an entity has the component before removing it.");
            }
            Swap(index, null);
        }

        /// <summary>
        /// Removes every component and takes the entity out of its context and groups.
        /// </summary>
        public void Destroy()
        {
            CheckEnabled("destroy", -1);
            for (int i = 0; i < _components.Length; i++)
            {
                if (_components[i] != null)
                {
                    Swap(i, null);
                }
            }
            isEnabled = false;
            _destroyed(this);
        }

        public override string ToString()
        {
            return "Entity_" + creationIndex;
        }

        void Swap(int index, IComponent replacement)
        {
            var previous = _components[index];
            if (replacement != previous)
            {
                _components[index] = replacement;
                GetComponentPool(index).Push(previous);
            }
            _componentChanged(this, index);
        }

        void CheckEnabled(string action, int index)
        {
            if (!isEnabled)
            {
                throw new EntitasException("Cannot " + action + " " + (index < 0 ? "" : "component '" + ComponentName(index) + "' of ") + this + "!",
                    "The entity has already been destroyed.");
            }
        }

        string ComponentName(int index)
        {
            return _contextInfo.componentNames[index];
        }
    }

    public class Context<TEntity> : IContext where TEntity : Entity, new()
    {
        readonly int _totalComponents;
        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<Entity, SafeAERC> _aercFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly List<TEntity> _entities = new List<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        int _creationIndex;

        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<Entity, SafeAERC> aercFactory)
        {
            _totalComponents = totalComponents;
            _startCreationIndex = startCreationIndex;
            _creationIndex = startCreationIndex;
            _contextInfo = contextInfo;
            _aercFactory = aercFactory;
            _componentPools = new Stack<IComponent>[totalComponents];
        }

        public int count { get { return _entities.Count; } }

        public TEntity CreateEntity()
        {
            // Each call builds a new entity, whereas Entitas reuses destroyed and released
            // entities from a pool when it can. Here a destroyed entity is only dropped from the
            // list and its object is never reused.
            var entity = new TEntity();
            entity.Initialize(_creationIndex++, _totalComponents, _componentPools, _contextInfo, OnComponentChanged, OnEntityDestroyed);
            _aercFactory(entity);
            _entities.Add(entity);
            return entity;
        }

        /// <summary>
        /// One group per matcher, filled with the matching entities and kept current afterwards.
        /// </summary>
        public Group<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            Group<TEntity> group;
            if (!_groups.TryGetValue(matcher, out group))
            {
                group = new Group<TEntity>(matcher);
                foreach (var entity in _entities)
                {
                    group.HandleEntity(entity);
                }
                _groups.Add(matcher, group);
            }
            return group;
        }

        /// <summary>
        /// Destroys every entity and starts the creation index again.
        /// </summary>
        public void Reset()
        {
            foreach (var entity in _entities.ToArray())
            {
                entity.Destroy();
            }
            _creationIndex = _startCreationIndex;
        }

        public override string ToString()
        {
            return _contextInfo.name;
        }

        void OnComponentChanged(Entity entity, int index)
        {
            foreach (var group in _groups.Values)
            {
                if (group.matcher.indices.Contains(index))
                {
                    group.HandleEntity((TEntity)entity);
                }
            }
        }

        void OnEntityDestroyed(Entity entity)
        {
            _entities.Remove((TEntity)entity);
        }
    }

    public class Group<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        readonly List<TEntity> _entities = new List<TEntity>();

        public readonly IMatcher<TEntity> matcher;

        public Group(IMatcher<TEntity> matcher)
        {
            this.matcher = matcher;
        }

        public int count { get { return _entities.Count; } }

        internal void HandleEntity(TEntity entity)
        {
            bool member = _entities.Contains(entity);
            bool matches = entity.isEnabled && matcher.Matches(entity);
            if (matches && !member)
            {
                _entities.Add(entity);
            }
            else if (!matches && member)
            {
                _entities.Remove(entity);
            }
        }

        public TEntity[] GetEntities()
        {
            // A new copy is made on each call, whereas Entitas caches the array until the group's
            // members change. In both, callers can destroy or change entities while looping over
            // the result.
            return _entities.ToArray();
        }

        /// <summary>
        /// Null when the group is empty; throws when it holds more than one entity.
        /// </summary>
        public TEntity GetSingleEntity()
        {
            if (_entities.Count > 1)
            {
                throw new EntitasException("Cannot get the single entity from " + matcher + "!\nGroup contains " + _entities.Count + " entities:",
                    string.Join("\n", _entities));
            }
            return _entities.Count == 1 ? _entities[0] : null;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public interface IMatcher<TEntity> where TEntity : Entity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface IAllOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : Entity { }

    public interface IAnyOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : Entity { }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity>, IAnyOfMatcher<TEntity> where TEntity : Entity
    {
        readonly int[] _allOfIndices;
        readonly int[] _anyOfIndices;
        readonly int[] _indices;

        public string[] componentNames { get; set; }

        Matcher(int[] allOfIndices, int[] anyOfIndices)
        {
            _allOfIndices = allOfIndices.Distinct().OrderBy(i => i).ToArray();
            _anyOfIndices = anyOfIndices.Distinct().OrderBy(i => i).ToArray();
            _indices = _allOfIndices.Union(_anyOfIndices).ToArray();
        }

        public int[] indices { get { return _indices; } }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices)
        {
            return new Matcher<TEntity>(indices, new int[0]);
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity>(IndicesOf(matchers), new int[0]) { componentNames = NamesOf(matchers) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices)
        {
            return new Matcher<TEntity>(new int[0], indices);
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity>(new int[0], IndicesOf(matchers)) { componentNames = NamesOf(matchers) };
        }

        static int[] IndicesOf(IMatcher<TEntity>[] matchers)
        {
            // Flattens every index of every matcher given. Entitas instead throws a
            // MatcherException when a matcher passed to AllOf or AnyOf holds other than exactly
            // one index.
            return matchers.SelectMany(m => m.indices).ToArray();
        }

        static string[] NamesOf(IMatcher<TEntity>[] matchers)
        {
            return matchers.OfType<Matcher<TEntity>>().Select(m => m.componentNames).FirstOrDefault(names => names != null);
        }

        public bool Matches(TEntity entity)
        {
            return _allOfIndices.All(entity.HasComponent)
                && (_anyOfIndices.Length == 0 || _anyOfIndices.Any(entity.HasComponent));
        }

        public override bool Equals(object obj)
        {
            var other = obj as Matcher<TEntity>;
            return other != null && _allOfIndices.SequenceEqual(other._allOfIndices) && _anyOfIndices.SequenceEqual(other._anyOfIndices);
        }

        public override int GetHashCode()
        {
            int hash = _allOfIndices.Length * 397;
            foreach (var i in _allOfIndices) hash = hash * 31 + i;
            foreach (var i in _anyOfIndices) hash = hash * 17 + i + 1;
            return hash;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (_allOfIndices.Length > 0) parts.Add("AllOf(" + Names(_allOfIndices) + ")");
            if (_anyOfIndices.Length > 0) parts.Add("AnyOf(" + Names(_anyOfIndices) + ")");
            return string.Join(".", parts);
        }

        string Names(int[] indices)
        {
            return string.Join(", ", indices.Select(i => componentNames != null ? componentNames[i] : i.ToString()));
        }
    }

    public interface ISystem { }

    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem
    {
        void TearDown();
    }

    /// <summary>
    /// Runs its systems in the order they were added, each phase over the systems that have it.
    /// </summary>
    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem system)
        {
            if (system is IInitializeSystem) _initializeSystems.Add((IInitializeSystem)system);
            if (system is IExecuteSystem) _executeSystems.Add((IExecuteSystem)system);
            if (system is ICleanupSystem) _cleanupSystems.Add((ICleanupSystem)system);
            if (system is ITearDownSystem) _tearDownSystems.Add((ITearDownSystem)system);
            return this;
        }

        public virtual void Initialize()
        {
            foreach (var system in _initializeSystems) system.Initialize();
        }

        public virtual void Execute()
        {
            foreach (var system in _executeSystems) system.Execute();
        }

        public virtual void Cleanup()
        {
            foreach (var system in _cleanupSystems) system.Cleanup();
        }

        public virtual void TearDown()
        {
            foreach (var system in _tearDownSystems) system.TearDown();
        }

        /// <summary>
        /// No reactive system exists in this stand-in, so only nested Systems are passed through.
        /// </summary>
        public void DeactivateReactiveSystems()
        {
            foreach (var systems in _executeSystems.OfType<Systems>()) systems.DeactivateReactiveSystems();
        }

        public void ClearReactiveSystems()
        {
            foreach (var systems in _executeSystems.OfType<Systems>()) systems.ClearReactiveSystems();
        }
    }
}

namespace Entitas.CodeGeneration.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = true)]
    public class ContextAttribute : Attribute
    {
        public readonly string contextName;

        public ContextAttribute(string contextName)
        {
            this.contextName = contextName;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
    public class UniqueAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class PostConstructorAttribute : Attribute { }
}
