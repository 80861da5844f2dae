/*
 * Names the step kinds a tile's macro can hold: input, commands, pauses, page changes and plugins.
 */
namespace BRADEVAN
{
    public enum MacroType
    {
        KeyPress,
        KeyDown,
        KeyUp,
        TypeString,
        ModifiedKeyStroke,
        MouseClick,
        MouseDoubleClick,
        MouseRightClick,
        RunCommand,
        Sleep,
        GoToPage,
        Plugin
    }
}
