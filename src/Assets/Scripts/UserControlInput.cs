/// <summary>
/// Driving input, given as pedal, brake, nitro and drift flags plus a float steer value.
/// </summary>
public interface UserControlInput
{
    bool BrakeKey { get; }
    bool HandBrake { get; }
    bool AccelKey { get; }
    float CarSteer { get; }
    bool CarNitro { get; }
    bool CarDrift { get; }
}
