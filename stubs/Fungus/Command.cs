// Stand-in for Fungus's flowchart parts: blocks of commands, commands, event handlers and the
// editor attributes. The editor is not rebuilt.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Fungus
{
    public class CommandInfoAttribute : Attribute
    {
        public CommandInfoAttribute(string category, string commandName, string helpText, int priority = 0)
        {
        }
    }

    public class EventHandlerInfoAttribute : Attribute
    {
        public EventHandlerInfoAttribute(string category, string eventHandlerName, string helpText)
        {
        }
    }

    public class VariablePropertyAttribute : Attribute
    {
        public VariablePropertyAttribute(params Type[] variableTypes)
        {
        }
    }

    /// <summary>
    /// The ordered commands that an event handler runs, each going on to the next by Continue.
    /// </summary>
    public class Block : MonoBehaviour
    {
        public List<Command> commands = new List<Command>();

        public void Execute()
        {
            RunFrom(0);
        }

        internal void RunFrom(int index)
        {
            if (index < commands.Count)
            {
                commands[index].block = this;
                commands[index].OnEnter();
            }
        }
    }

    public abstract class Command : MonoBehaviour
    {
        internal Block block;

        public virtual void OnEnter()
        {
        }

        /// <summary>
        /// The block goes on to its next command.
        /// </summary>
        public void Continue()
        {
            block.RunFrom(block.commands.IndexOf(this) + 1);
        }

        public virtual string GetSummary()
        {
            return "";
        }

        public virtual Color GetButtonColor()
        {
            return new Color(1f, 1f, 1f, 1f);
        }
    }

    public abstract class EventHandler : MonoBehaviour
    {
        /// <summary>
        /// *host*: the block this handler runs, set as the editor would.
        /// </summary>
        public Block block;

        /// <summary>
        /// The block runs from its first command.
        /// </summary>
        public void ExecuteBlock()
        {
            block.Execute();
        }

        public virtual string GetSummary()
        {
            return "";
        }
    }
}
