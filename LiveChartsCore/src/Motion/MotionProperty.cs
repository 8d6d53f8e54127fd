using LiveChartsCore.Drawing;

namespace LiveChartsCore.Motion;

/// <summary>
/// A value that moves from one state to another over an <see cref="Motion.Animation"/>.
/// </summary>
public interface IMotionProperty
{
    /// <summary>Gets or sets the animation the next change follows; null changes at once.</summary>
    Animation? Animation { get; set; }

    /// <summary>Gets whether the last change has landed.</summary>
    bool IsCompleted { get; }

    /// <summary>Ends the running transition: the property lands on its target now.</summary>
    void Finish();
}

/// <summary>
/// Holds the from and to values of an animated property and computes the value at the owner's
/// <see cref="Animatable.CurrentTime"/>.
/// </summary>
public abstract class MotionProperty<T> : IMotionProperty
{
    private T _fromValue;
    private T _toValue;
    private long _startTime;
    private long _endTime;
    private bool _requiresToInitialize;

    /// <summary>Initializes a property resting on its default value.</summary>
    protected MotionProperty(T defaultValue)
    {
        DefaultValue = defaultValue;
        _fromValue = defaultValue;
        _toValue = defaultValue;
    }

    /// <summary>Gets the value the property starts on and falls back to.</summary>
    public T DefaultValue { get; }

    /// <summary>Gets the value the transition starts from.</summary>
    public T FromValue => _fromValue;

    /// <summary>Gets the value the transition lands on.</summary>
    public T ToValue => _toValue;

    /// <inheritdoc/>
    public Animation? Animation { get; set; }

    /// <inheritdoc/>
    public bool IsCompleted { get; private set; } = true;

    /// <summary>
    /// Sets a new target. The transition starts from the value shown now and begins at the first
    /// frame drawn after this call.
    /// </summary>
    public void SetMovement(T value, Animatable animatable)
    {
        _fromValue = IsCompleted ? _toValue : _requiresToInitialize ? _fromValue : GetMovement(animatable);
        _toValue = value;
        if (Animation is not null && Animation.Duration > 0 && !Equals(_fromValue, value))
        {
            _requiresToInitialize = true;
            IsCompleted = false;
        }
        else
        {
            IsCompleted = true;
        }
        animatable.IsValid = false;
    }

    /// <summary>
    /// Gets the value at the animatable's current time; while the transition runs it marks the
    /// animatable as not valid, so another frame is asked for.
    /// </summary>
    public T GetMovement(Animatable animatable)
    {
        if (IsCompleted || Animation is null) return _toValue;

        if (_requiresToInitialize)
        {
            _startTime = animatable.CurrentTime;
            _endTime = _startTime + Animation.Duration;
            _requiresToInitialize = false;
        }

        if (animatable.CurrentTime >= _endTime)
        {
            IsCompleted = true;
            return _toValue;
        }

        animatable.IsValid = false;
        var p = (float)(animatable.CurrentTime - _startTime) / (_endTime - _startTime);
        if (p < 0) p = 0;
        var eased = Animation.EasingFunction?.Invoke(p) ?? 1f;
        return OnGetMovement(eased);
    }

    /// <inheritdoc/>
    public void Finish()
    {
        _fromValue = _toValue;
        _requiresToInitialize = false;
        IsCompleted = true;
    }

    /// <summary>Interpolates between the from and to values at the given progress.</summary>
    protected abstract T OnGetMovement(float progress);
}

/// <summary>An animated float.</summary>
public class FloatMotionProperty(float defaultValue = 0f) : MotionProperty<float>(defaultValue)
{
    /// <inheritdoc/>
    protected override float OnGetMovement(float progress) => FromValue + progress * (ToValue - FromValue);
}

/// <summary>An animated double.</summary>
public class DoubleMotionProperty(double defaultValue = 0d) : MotionProperty<double>(defaultValue)
{
    /// <inheritdoc/>
    protected override double OnGetMovement(float progress) => FromValue + progress * (ToValue - FromValue);
}

/// <summary>An animated color; each channel moves on its own, and an empty end moves as transparent.</summary>
public class ColorMotionProperty(LvcColor defaultValue = default) : MotionProperty<LvcColor>(defaultValue)
{
    /// <inheritdoc/>
    protected override LvcColor OnGetMovement(float progress)
    {
        var from = FromValue.IsEmpty ? new LvcColor(ToValue.R, ToValue.G, ToValue.B, 0) : FromValue;
        var to = ToValue.IsEmpty ? new LvcColor(FromValue.R, FromValue.G, FromValue.B, 0) : ToValue;
        static byte Lerp(byte a, byte b, float p) => (byte)(a + p * (b - a));
        return new LvcColor(Lerp(from.R, to.R, progress), Lerp(from.G, to.G, progress), Lerp(from.B, to.B, progress), Lerp(from.A, to.A, progress));
    }
}

/// <summary>An animated point.</summary>
public class PointMotionProperty(LvcPoint defaultValue = default) : MotionProperty<LvcPoint>(defaultValue)
{
    /// <inheritdoc/>
    protected override LvcPoint OnGetMovement(float progress) =>
        new(FromValue.X + progress * (ToValue.X - FromValue.X), FromValue.Y + progress * (ToValue.Y - FromValue.Y));
}

/// <summary>An animated padding.</summary>
public class PaddingMotionProperty(Padding defaultValue) : MotionProperty<Padding>(defaultValue)
{
    /// <inheritdoc/>
    protected override Padding OnGetMovement(float progress)
    {
        static double Lerp(float a, float b, float p) => a + p * (b - a);
        return new Padding(
            Lerp(FromValue.Left, ToValue.Left, progress), Lerp(FromValue.Top, ToValue.Top, progress),
            Lerp(FromValue.Right, ToValue.Right, progress), Lerp(FromValue.Bottom, ToValue.Bottom, progress));
    }
}

/// <summary>A value that does not animate (text, flags): it takes the new value at once.</summary>
public class PropertyMotion<T>(T defaultValue) : MotionProperty<T>(defaultValue)
{
    /// <inheritdoc/>
    protected override T OnGetMovement(float progress) => progress < 1 ? FromValue : ToValue;
}
