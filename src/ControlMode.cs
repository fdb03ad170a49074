/// <summary>
/// Lists the two control schemes, simple and touch, numbered from one.
/// </summary>
public enum ControlMode
{
    simple = 1,
    touch = 2

    }   
