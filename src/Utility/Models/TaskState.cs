/*
 * The states of a task record; a new Task starts Open.
 */
namespace Utility.Models
{
    public enum TaskState
    {
        Open
    }
}
