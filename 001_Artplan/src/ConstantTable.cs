using System;

/// <summary>
/// The program reads its constants through this table. The table itself is not part of this
/// source, so every read throws.
/// </summary>
internal static class ConstantTable
{
    public static int GetInt(int index)
    {
        throw Missing(index);
    }

    public static double GetDouble(int index)
    {
        throw Missing(index);
    }

    public static float GetFloat(int index)
    {
        throw Missing(index);
    }

    private static InvalidOperationException Missing(int index)
    {
        return new InvalidOperationException("The constant table is not part of this source (constant " + index + ").");
    }
}
