/// <summary>
/// Input for the example program, with a record, a var pattern, list and property patterns, and
/// several method invocations.
/// </summary>
record Point(int X, int Y);

class Shapes
{
    static string Describe(object o, int[] values)
    {
        if (o is var any && any is not null)
        {
            Log(any.ToString());
        }

        return values is [1, ..] ? "starts with one" : o is Point { X: > 0 } ? "point" : "other";
    }

    static void Log(string message) => System.Console.WriteLine(message);
}
