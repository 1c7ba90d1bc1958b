/*
 * Declares the Entitas components as plain data classes. Context attributes place each in Game,
 * Input or both. Unique marks components held by at most one entity in their context. Classes with
 * no fields serve as flags read through is-properties, such as isPlayer or isBullet. Others carry
 * values, timers, listener interfaces, or references to Unity and DOTween objects.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using DG.Tweening;


#region Tags

[Game, Unique]
public sealed class AllLevelComponent : IComponent{
	public int total;
}

[Game]
public sealed class LightColorComponent :  IComponent{
	/// <summary>
	/// CreateMainLight and CreateSecondaryLight set value and oldValue to the same color.
	/// </summary>
	public Color value;
	public Color oldValue;
}

[Game, Unique]
public sealed class MainLightComponent :  IComponent{
}

[Game, Unique]
public sealed class SecondaryLightComponent :  IComponent{
}

[Game]
public sealed class LineRendererComponent : IComponent{
	/// <summary>
	/// CreateFxLaser starts both points at Vector3.zero.
	/// </summary>
	public Vector3 origin, destination;
}

[Game]
public sealed class NewWaveComponent : IComponent {
	public float timer;
}

[Game, Unique]
public sealed class NextLevelComponent : IComponent {
}

[Game]
public sealed class ObjectComponent : IComponent {
}

[Game]
public sealed class PausePlayerRotateComponent : IComponent {
	public float timer;
}

[Game]
public sealed class PerfectComponent : IComponent {
}

[Game, Unique]
public sealed class PlayerComponent : IComponent {
}

[Game]
public sealed class PositionComponent : IComponent {
	/// <summary>
	/// Set at creation by the character, bullet, effect and object factories. It is not set for the
	/// camera, the lights or the laser.
	/// </summary>
	public Vector3 value;
}

[Game]
public sealed class PropertyComponent : IComponent {
	/// <summary>
	/// For bullets this holds the owner string; CreateBullet compares it with "Enemy".
	/// </summary>
	public string value;
}

[Game]
public sealed class RotateAroundComponent : IComponent {
	/// <summary>
	/// Given to Snake and Plumber enemies with the caller's rotationSpeed.
	/// </summary>
	public float speed;
}

[Game]
public sealed class RotateComponent : IComponent {
	/// <summary>
	/// Given to the player only when rotationSpeed is nonzero.
	/// </summary>
	public float speed;
}

[Game]
public sealed class RotationComponent : IComponent {
	public Quaternion value;
}

[Game]
public sealed class ScaleComponent : IComponent {
	public Vector3 value;
}

public class ScoreListenerComponent : IComponent {
    public IScoreListener listener;
}

[Game, Unique]
public sealed class ScoreComponent : IComponent {
	public int value;
}

[Game, Unique]
public sealed class BossLevelComponent : IComponent {
}

[Game, Unique]
public sealed class BonusLevelComponent : IComponent {
}

[Game]
public sealed class SpriteComponent : IComponent {
	public string  name;
}

[Game]
public sealed class StrengthComponent :  IComponent {
	public int value;
}

[Input, Unique]
public sealed class TapComponent : IComponent {
}

[Game]
public sealed class TextMeshComponent : IComponent {
	public string value;
}

[Game, Input]
public sealed class TimerDestroyComponent : IComponent {
	/// <summary>
	/// Declared for both contexts. The factories start it at 0.5 for bullets, 0.75 for blood, 1.75
	/// for muzzle flash, or a caller value for score and generic effects.
	/// </summary>
	public float timer;
}

[Game]
public sealed class TweeningComponent :  IComponent {
	/// <summary>
	/// Holds a DOTween Tween.
	/// </summary>
	public Tween value;
}

[Game]
public sealed class VelocityComponent : IComponent {
	public Vector3 value;
}

[Game]
public sealed class ViewComponent : IComponent {
	/// <summary>
	/// Holds a Unity GameObject reference.
	/// </summary>
	public GameObject gameObject;
}

#endregion

#region Components that GameEntity names

[Game]
public sealed class Animation : IComponent {
}

[Game]
public sealed class AnimShoot : IComponent {
}

[Game]
public sealed class AssetComponent : IComponent {
	/// <summary>
	/// A resources-style path such as "Perso/Player" or "Bullets/BulletPlayer", as passed by the
	/// factories.
	/// </summary>
	public string name;
}

[Game]
public sealed class AssetGunComponent : IComponent {
	/// <summary>
	/// Filled from the equipped Gun's prefab field when players and enemies are created.
	/// </summary>
	public string name;
}

[Game]
public sealed class BulletComponent : IComponent {
}

[Game, Unique]
public sealed class BulletSalveComponent : IComponent {
	public int count;
}

[Game, Unique]
public sealed class CameraComponent : IComponent {
}

[Game, Unique]
public sealed class ChangeToGameOverComponent : IComponent {
	public float timer;
}

[Game]
public sealed class CheckGameOverComponent : IComponent {
	public float timer;
}

[Game, Unique]
public sealed class ClearAllGameObjectComponent : IComponent {
}

[Game, Unique]
public sealed class CoinsComponent : IComponent {
	public int value;
}

[Game]
public sealed class CoinsListenerComponent : IComponent {
	public ICoinsListener listener;
}

[Game]
public sealed class ColorComponent : IComponent {
	public Color value;
}

[Game]
public sealed class CreateBulletComponent : IComponent {
	/// <summary>
	/// Holds a timer plus the position, direction, owner and strength of a bullet, much like the
	/// CreateBullet parameters but with a direction rather than a velocity.
	/// </summary>
	public float timer;
	public Vector3 position, direction;
	public string owner;
	public int strength;
}

[Game, Unique]
public sealed class CreatePatternsComponent : IComponent {
}

[Game, Unique]
public sealed class CreateRandomObjectsComponent : IComponent {
}

[Game]
public sealed class DestroyComponent : IComponent {
}

[Game]
public sealed class DiyingComponent : IComponent {
}

[Game]
public sealed class EndRotationComponent : IComponent {
}

[Game]
public sealed class EnemyComponent : IComponent {
}

[Game]
public sealed class EquippedGunComponent : IComponent {
	public Gun value;
}

[Game]
public sealed class ExecuteGameOverComponent : IComponent {
}

[Game, Unique]
public sealed class FeverComponent : IComponent {
	/// <summary>
	/// CreateFeverCount starts these at false, 0 and 0.
	/// </summary>
	public bool active;
	public int count;
	public int salveNumber;
}

[Game]
public sealed class FeverListenerComponent : IComponent {
	public IFeverListener listener;
}

[Game]
public sealed class FireComponent : IComponent {
	/// <summary>
	/// Stores a reference to the entity that fires.
	/// </summary>
	public GameEntity shooter;
}

[Game]
public sealed class FxFeverAuraComponent : IComponent {
}

[Game, Unique]
public sealed class GameDifficultyComponent : IComponent {
	public int value;
}

[Game, Unique]
public sealed class GameLevelComponent : IComponent {
	public Level value;
}

[Game, Unique]
public sealed class GameSpeedComponent : IComponent {
	public float value;
}

[Game, Unique]
public sealed class GameStateComponent : IComponent {
	public EnumDict.GameState value;
}

[Game]
public sealed class GameStateListenerComponent : IComponent {
	public IGameStateListener listener;
}

[Game]
public sealed class HealthComponent : IComponent {
	/// <summary>
	/// Players start at 1. Enemies and hostages take the value passed to their factory.
	/// </summary>
	public int value;
}

[Game]
public sealed class HittingByPlayerComponent : IComponent {
}

[Game]
public sealed class HostageComponent : IComponent {
}

[Game, Unique]
public sealed class LevelPlayerShootComponent : IComponent {
	public int value;
}

[Game]
public sealed class LevelPlayerShootListenerComponent : IComponent {
	public ILevelPlayerShootListener listener;
}

[Game, Unique]
public sealed class LevelScoreComponent : IComponent {
	public int value;
}

[Game]
public sealed class LevelScoreListenerComponent : IComponent {
	public ILevelScoreListener listener;
}

#endregion
