using System;
using System.Collections.Generic;
using SellaVan.Common.Actions;

namespace SellaVan.Tests
{
    /// <summary>
    /// An undoable step that writes what is done with it into a shared log; a failing step throws
    /// when it is done.
    /// </summary>
    internal class LoggedStep : IUndoableAction
    {
        private readonly List<string> log;
        private readonly string name;
        private readonly bool fails;

        public LoggedStep(List<string> log, string name, bool fails = false)
        {
            this.log = log;
            this.name = name;
            this.fails = fails;
        }

        public bool Done { get; private set; }

        public void Do()
        {
            if (fails)
            {
                throw new InvalidOperationException(name);
            }
            Done = true;
            log.Add("do " + name);
        }

        public void Undo() { log.Add("undo " + name); }
        public void Redo() { log.Add("redo " + name); }
    }
}
