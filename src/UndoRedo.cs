using System.Collections.Generic;

namespace Diagramer
{
    /// <summary>
    /// Remembers the shapes added to and removed from the diagram, so that the last change can be
    /// undone and an undone change redone. A new change clears what could be redone.
    /// </summary>
    public class UndoRedo
    {
        #region UndoRedo Var

        private Stack<KeyValuePair<Shape, Command>> _undo = new Stack<KeyValuePair<Shape, Command>>();
        private Stack<KeyValuePair<Shape, Command>> _redo = new Stack<KeyValuePair<Shape, Command>>();

        #endregion

        #region Common Methods

        public void Push(Shape pShape, Command pCommand)
        {
            _undo.Push(new KeyValuePair<Shape, Command>(pShape, pCommand));
            _redo.Clear();
        }

        /// <summary>
        /// Takes out the shape of the last Add, or puts back the shape of the last Remove.
        /// </summary>
        public List<Shape> Undo(List<Shape> pList)
        {
            if (_undo.Count > 0)
            {
                KeyValuePair<Shape, Command> lStep = _undo.Pop();
                Apply(pList, lStep.Key, lStep.Value == Command.Remove);
                _redo.Push(lStep);
            }
            return pList;
        }

        /// <summary>
        /// Does again what the last Undo undid.
        /// </summary>
        public List<Shape> Redo(List<Shape> pList)
        {
            if (_redo.Count > 0)
            {
                KeyValuePair<Shape, Command> lStep = _redo.Pop();
                Apply(pList, lStep.Key, lStep.Value == Command.Add);
                _undo.Push(lStep);
            }
            return pList;
        }

        private void Apply(List<Shape> pList, Shape pShape, bool pPutIn)
        {
            if (pPutIn)
            {
                if (!pList.Contains(pShape))
                    pList.Add(pShape);
            }
            else
                pList.Remove(pShape);
        }

        #endregion
    }
}
