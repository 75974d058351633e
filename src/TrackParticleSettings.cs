/*
 * Read-only particle parameters: a disabled flag, front and rear start and end colors, start and
 * end size and speed, emission rate, lifetime, and a flag that turns off size over lifetime.
 */
using UnityEngine;
public interface TrackParticleSettings
{
    bool Disabled { get; }

    Color ColorFrontStart { get; }
    Color ColorFrontEnd { get; }

    Color ColorRearStart { get; }
    Color ColorRearEnd { get; }

    float SizeStart { get; }
    float SizeEnd { get; }

    float SpeedStart { get; }
    float SpeedEnd { get; }

    float EmissionRate { get; }
    float Lifetime { get; }

    bool SizeOverLifetimeDisabled { get; }
}
