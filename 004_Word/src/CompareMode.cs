/*
 * Lists the comparison kinds a caller can select.
 */
namespace Word
{
    public enum CompareMode
    {
        EQUAL, NOT_EQUAL, GREATER, GREATEROREQUAL,
        SMALLER, SMALLEROREQUAL, HASVALUES, SELFEQUAL,
        GREATERTHANVALUE, CUSTOM
    }
}
