/// <summary>
/// Names the easing curves; Linear is 0 and the others follow as 1 through 4 in declared order.
/// </summary>
public enum EasingOption
{
    Linear = 0,
    OutCubic,
    Bounce,
    Elastic,
    OutBackCubic
}
