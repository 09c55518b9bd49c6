/*
 * Declares the two display formats, Long and Short, with explicit integer values.
 */
namespace mTimeLog
{
    public enum DateTimePickerFormat
    {
        Long = 0,
        Short = 1
    }
}
