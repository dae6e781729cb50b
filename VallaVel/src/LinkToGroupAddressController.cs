/*
 * Records one pending link between a single element and a group address, either an existing group
 * or a new one given as main/middle/sub parts plus a name, and applies it when committed. The two
 * choose methods only set fields; InternalCommit does the validation and linking and is shared by
 * Commit and Redo. Commit pushes the controller onto the layout's undo manager, and Undo reverses
 * whichever branch ran, deleting a group only when this controller created it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Collections.Specialized;

using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;

using MelriVel;

namespace VallaVel
{
	public class LinkToGroupAddressController : IUndoable
	{
		private IElement _element;
		private GroupAddress _existingAddress = null;
		private bool _toExisting;
		private long _newMainAddress;
		private long _newMiddleAddress;
		private long _newSubAddress;
		private string _nameForNewGroup = "";
		/// <summary>
		/// Holds the group made by the new-group branch so Undo can unlink and delete it; stays
		/// null when an existing group was linked.
		/// </summary>
		private GroupAddress _createdAddressRememberForUndo = null;

		public LinkToGroupAddressController(IElement element)
		{
			_element = element;
		}

		public static string MakeRangeDescription(long min, long max)
		{
			// Passes min and max as decimal text into the two slots of the localized format
			// string.
			return string.Format(_resources.GetString("txtRangeDescription"), min.ToString(), max.ToString());
		}

		public void LinkToExistingGroup(GroupAddress address)
		{
			_existingAddress = address;
			_toExisting = true;

			// set these back to defaults in case the caller called LinkToNewGroup, then changed their mind
			// and called LinkToExistingGroup
			_nameForNewGroup = "";
			_newMainAddress = _newMiddleAddress = _newSubAddress = 0;
		}

		public void LinkToNewGroup(long mainAddress, long middleAddress, long subAddress, string name)
		{
			_newMainAddress = mainAddress;
			_newMiddleAddress = middleAddress;
			_newSubAddress = subAddress;
			_nameForNewGroup = name;
			_toExisting = false;
		}

		public void Commit()
		{
			InternalCommit();
			
			// Pushed only after InternalCommit returns, so a validation exception leaves nothing
			// on the undo stack.
			Framework.Get().Layout.UndoManager.Push(this);
		}

		public bool HasLinkedElementToAnyAddress(IElement element)
		{
			// Elements are matched by id; the result is true once an existing address has been
			// chosen or a new group was created.
			if (_element != null && element != null &&
				_element.GetId() == element.GetId())
			{
				if (_createdAddressRememberForUndo != null ||
					_existingAddress != null)
				{
					return true;
				}
			}
			return false;
		}

		public IList LineSelections
		{
			get
			{
				StringCollection lines = new StringCollection();
				// The two fixed entries come first and are matched again by GroupAddresses using
				// the same resource strings.
				lines.Add(_resources.GetString("txtAll"));
				lines.Add(_resources.GetString("txtUnused"));
				foreach (Line line in Line.Lines.Values)
				{
					lines.Add(line.Address);
				}
				return lines;
			}
		}

		public SortedList GroupAddresses(string lineSelection)
		{
			if (lineSelection == _resources.GetString("txtAll"))
			{
				return GroupAddress.GroupAddresses;
			}
			else if (lineSelection == _resources.GetString("txtUnused"))
			{
				return GroupAddress.UnlinkedGroupAddresses;
			}
			else
			{
				// Any selection other than the two fixed entries is treated as a line address.
				return Line.GetFromAddress(lineSelection).LinkedGroupAddresses;
			}
		}

		#region Helper functions

		/// <summary>
		/// Turns the three parse exceptions into one ValidationException carrying the input text,
		/// so callers handle a single type.
		/// </summary>
		public void UnformatAddress(string formattedAddress, ref long outMainaddress, ref long outMiddleaddress, ref long outGroupaddress)
		{
			try
			{
				GroupAddress.UnformatAddress(formattedAddress, ref outMainaddress, ref outMiddleaddress, ref outGroupaddress);
			}
			catch (FormatException)
			{
				throw new MelriVel.ValidationException(string.Format(_resources.GetString("errorInvalidAddress"), formattedAddress));
			}
			catch (OverflowException)
			{
				throw new MelriVel.ValidationException(string.Format(_resources.GetString("errorInvalidAddress"), formattedAddress));
			}
			catch (ArgumentException)
			{
				throw new MelriVel.ValidationException(string.Format(_resources.GetString("errorInvalidAddress"), formattedAddress));
			}
		}
		#endregion

		#region Private functions

		private void InternalCommit()
		{
			// When no more associations may be added, returns without linking or throwing.
			if (GroupAddress.CanAddMoreAssociations)
			{
				if (_toExisting)
				{
					_existingAddress.LinkTo(_element);
				}
				else
				{
					// 0/0/0 is rejected on its own even though each part lies within its range.
					if (_newMainAddress == 0 && _newMiddleAddress == 0 && _newSubAddress == 0)
					{
						throw new MelriVel.ValidationException(string.Format(_resources.GetString("errorInvalidAddress"), "0/0/0"));
					}
					// Each part must lie between 0 and its maximum; a main part above
					// s_maxMainAddress puts the formatted address into the error message.
					if (_newMainAddress < 0 || _newMainAddress > GroupAddress.s_maxMainAddress ||
						_newMiddleAddress < 0 || _newMiddleAddress > GroupAddress.s_maxMiddleAddress ||
						_newSubAddress < 0 || _newSubAddress > GroupAddress.s_maxSubAddress)
					{
						throw new MelriVel.ValidationException(string.Format(_resources.GetString("errorInvalidAddress"), GroupAddress.FormatAddress(_newMainAddress, _newMiddleAddress, _newSubAddress)));
					}

					// check to see if we're actually seeking to link an existing group
					GroupAddress existingGroupToLinkTo = GroupAddress.QueryForExistingGroup(_newMainAddress, _newMiddleAddress, _newSubAddress);
					// A typed address that already exists turns this into an existing-group link,
					// so Undo only unlinks it instead of deleting a group it did not create.
					if (existingGroupToLinkTo != null)
					{
						// switch to LinkToExistingGroup
						_toExisting = true;
						_existingAddress = existingGroupToLinkTo;

						// the new-group values no longer apply
						_newMainAddress = _newMiddleAddress = _newSubAddress = 0;
						_nameForNewGroup = "";

						_existingAddress.LinkTo(_element);
					}
					else
					{
						// or create and link a new group
						_createdAddressRememberForUndo = GroupAddress.LinkToNewGroup(_element, _newMainAddress, _newMiddleAddress, _newSubAddress, _nameForNewGroup);
					}
				}
			}
		}

		#endregion

		#region IUndoInterface implementation

		public void Undo()
		{
			// The flag also reflects a switch made inside InternalCommit.
			if (_toExisting)
			{
				_existingAddress.UnlinkFrom(_element);
			}
			else
			{
				if (_createdAddressRememberForUndo != null)
				{
					_createdAddressRememberForUndo.UnlinkFrom(_element);
					GroupAddress.DeleteGroupAddress(_createdAddressRememberForUndo);
					// Cleared so a repeated Undo does nothing; Redo's InternalCommit sets it again
					// with a freshly created group.
					_createdAddressRememberForUndo = null;
				}
			}
		}

		/// <summary>
		/// Only external-output elements can conflict, and only with another controller of this
		/// type that has linked the same element.
		/// </summary>
		public bool RedoConflictsWith(IUndoable other)
		{
			// a redo conflicts when another link controller has already linked the same
			// external output element to an address.
			if (other is LinkToGroupAddressController &&
				_element != null && _element.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalOut &&
				((LinkToGroupAddressController)other).HasLinkedElementToAnyAddress(_element))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public void Redo()
		{
			try
			{
				// Validation failures during redo are logged and swallowed, so the undo manager is
				// not interrupted by an exception.
				InternalCommit();   // bypass committing an undoable again, because we did that when we committed the first time
			}
			catch (MelriVel.ValidationException ex)
			{
				LSGLLogicInterfaces.LogicRegistry.Logger.LogInfo("Redo of " + ToString() + " not performed because: " + ex.Message);
			}
		}

		public static string Description
		{
			get { return _resources.GetString("txtDescription"); }
		}

		#endregion

        /// <summary>
        /// Resources are looked up by this controller's type.
        /// </summary>
        private static System.Resources.ResourceManager _resources
            = new System.Resources.ResourceManager(typeof(LinkToGroupAddressController));
	}
}
