namespace MinoBex.Dialogs
{

    /// <summary>
    /// The base class of the dialogs' settings.
    /// </summary>
    public class Base
    {
    }


    public enum EOperation
    {
        Get,
        Set
    }
}
