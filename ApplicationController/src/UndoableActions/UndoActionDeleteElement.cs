/*
 * Deletes an element from the layout as one undoable step. The constructor finds the graphical
 * element for the given logic element and, for numbered elements, keeps its number as a string. Do
 * validates the logic delete command and, if it passes, deletes every link touching the element
 * through separate UndoActionDeleteLink actions. It then removes the graphical element, refreshes
 * connector states, pushes itself onto the UndoManager and finally runs the logic delete. Undo
 * adds the graphical element back and tries to restore its old number; Redo removes it again
 * through RemoveWithoutCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LSGLLogicInternalInterfaces;

namespace ApplicationController.UndoableActions
{
    public class UndoActionDeleteElement : IUndoable
    {
        /// <summary>
        /// Resolved once in the constructor by a reference search over the controller's elements;
        /// Do, Undo and Redo all act on this same instance.
        /// </summary>
        private GraphicalElement _elementToDelete;
        private bool _alreadyExecuted;
        private GraphicLayoutController _controller;

        public UndoActionDeleteElement(GraphicLayoutController controller, IElement element)
        { 
            _controller = controller;
            // Must run after _controller is assigned, because the lookup iterates the controller's
            // graphical elements.
            _elementToDelete = GetElementOfLogicElement(element);

            // Number
            if (NumberParameterManager.IsObjectWithNumber(element))
            {
                // The field initializer has already set the empty string, so an element without a
                // number keeps that empty value and Undo skips the restore.
                _originalNumber = NumberParameterManager.GetNumber(element);
            }
        }

        #region IUndoable Members

        public ComandResult Do()
        {
            if (!AlreadyExecuted())
            {
                // create in logic
                IComand deleteCommand = LogicRegistry.LogicComandFactory.CreateDeleteElementComand(_elementToDelete.LogicElement);
                ComandResult result = deleteCommand.Validate();

                if (result.Result == ComandResult.ResultEnum.Ok)
                {
                    // Removing all links, before deleting this element
                    RemoveAffectedLinks();

                    _controller.RemoveWithoutCommand(_elementToDelete);
                    _controller.UpdateLinksConnectorStates();

                    // Pop this action on the Undo-Redo stack
                    _controller.LogicLayout.UndoManager.Push(this);

                    // The logic delete runs only after the graphical removal and the undo entry
                    // are in place.
                    deleteCommand.Do();
                    _alreadyExecuted = true;
                }

                return result;
            }
            else
                throw new ComandAlreadyExecutedException();
        }

        /// <summary>
        /// Empty means no number was recorded; Undo checks for a length above zero before trying to
        /// restore.
        /// </summary>
        private string _originalNumber = "";

        public void Undo()
        {
            if (AlreadyExecuted())
            {
                _controller.Populate(_elementToDelete);

                //restore the original element number
                IElement element = _elementToDelete.LogicElement;
                if (NumberParameterManager.IsObjectWithNumber(element))
                {
                    // Skips the restore when the constructor recorded no number, even if the
                    // element has a number now.
                    if(_originalNumber.Length > 0)
                    {
                        try
                        {
                            // ValidateNumber throws ValidationException when the number can no
                            // longer be used; the catch below only logs it, and the element keeps
                            // the number it has now.
                            NumberParameterManager.ValidateNumber(element, _originalNumber);
                            IParameterInternal numberParameter = element.GetParameter(LogicTimeDefinitions.ParameterDefinitions.AllElementsNumberParameterName) as IParameterInternal;
                            // The value is written through the IParameterInternal view of the
                            // element's all-elements number parameter, and only after
                            // ValidateNumber has accepted it.
                            numberParameter.Value = _originalNumber;
                        }
                        catch (MelriVel.ValidationException ex)
                        {
                            // A rejected number only produces an info log entry, and only when
                            // info logging is on; Undo still goes on to refresh connector states
                            // and fire its event.
                            if (LoggingFramework.LogService.Log.IsInfoLogOn())
                            {
                                string info = string.Format("Could not set Number of Element in DeleteElement.Undo. Number: {0} Element: {1} Error: {2}",
                                        _originalNumber,
                                        element.TemplateId.ToString(),
                                        ex.Message);
                                LoggingFramework.LogService.Log.LogInfo(info);
                            }
                        }
                    }
                }

                _controller.UpdateLinksConnectorStates();

                // Fire an event
                UndoRedoEventRegistry.FireUndoDeleteElement(_elementToDelete);
            }
        }

        public void Redo()
        {
            if (AlreadyExecuted())
            {
                // Do not use RemoveElement, because it would produce an undo-action
                _controller.RemoveWithoutCommand(_elementToDelete);
                _controller.UpdateLinksConnectorStates();

                // Fire an event
                UndoRedoEventRegistry.FireRedoDeleteElement(_elementToDelete);
            }
        }

        public bool RedoConflictsWith(IUndoable other)
        {
            return false;
        }


        /// <summary>
        /// Removes alle links of the element which gets deleted.
        /// </summary>
        private void RemoveAffectedLinks()
        {
            // The links are collected first and deleted afterwards, because deleting them
            // changes the collection that is iterated.
            Queue linksToDelete = new Queue();

            IElement element = this._elementToDelete.LogicElement;
            // Links are matched through their logic link, so every link with this element at
            // either its in end or its out end is collected.
            foreach (GraphicalLink link in _controller.GraphicLinks)
            {
                if (IsLinkOfElement(link.LogicLink, element))
                {
                    linksToDelete.Enqueue(link);
                }
            }
            while (linksToDelete.Count > 0)
            {
                // Each link gets its own delete action built from the logic link; that action
                // looks up the graphical link again in the controller.
                UndoActionDeleteLink undoActionDeleteLink = new UndoActionDeleteLink(_controller, ((GraphicalLink)linksToDelete.Dequeue()).LogicLink);
                undoActionDeleteLink.Do();
            }
        }

        #endregion

        #region Private Methodes

        /// <summary>
        /// True when the element is at either end of the link, so a link from the element to itself
        /// is matched once.
        /// </summary>
        private bool IsLinkOfElement(ILink link, IElement element)
        {
            if (link.GetInElement() == element || link.GetOutElement() == element)
                return true;

            return false;
        }

        /// <summary>
        /// Returns null when no graphical element wraps the logic element; the constructor stores
        /// that result unchanged.
        /// </summary>
        private GraphicalElement GetElementOfLogicElement(IElement element)
        {
            foreach (GraphicalElement graphicElement in _controller.GraphicElements)
            {
                if (graphicElement.LogicElement == element)
                    return graphicElement;
            }
            return null;
        }

        /// <summary>
        /// Reports the flag, which is set only by a Do whose delete command validated.
        /// </summary>
        private bool AlreadyExecuted()
        {
            return _alreadyExecuted;
        }

        #endregion
    }
}
