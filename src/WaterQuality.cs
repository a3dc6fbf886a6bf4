/// <summary>
/// Ranks water quality from Low (0) to High (2), so numeric comparisons follow the quality order.
/// </summary>
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0,
}
