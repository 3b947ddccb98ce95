/*
 * Names audio codec subtypes, with -1 reserved for an unrecognized one.
 */
namespace MinoBex
{
    public enum EAudioSubTypes
    {
        /// <summary>
        /// Zero makes MPEG, not Unknown, the default for unset fields.
        /// </summary>
        MPEG = 0,
        AC3 = 1,
        AAC = 2,
        Unknown = -1,
    }
}
