/*
 * Keeps an editable type/subtype pair for an element, starts it from the element, lets callers
 * change it through string-valued Type and Subtype properties, and writes it back on Commit.
 * Strings are converted to and from enum values through CommunicationObjectController's
 * representational names, and subtypes pass through FixSubtype for the current type. Set Type
 * before Subtype, because a type change resets the subtype.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

using LSGLLogicInterfaces;

using MelriVel;

namespace ApplicationController
{
	public abstract class ExternalElementBaseController
	{
		private IElement _element;
		/// <summary>
		/// The setters change only this field; the element gets the pair at Commit.
		/// </summary>
		private ObjectType _type;

		public ExternalElementBaseController(IElement element)
		{
			_element = element;
			_type = new ObjectType(element);
		}

		protected IElement Element
		{
			get
			{
				return _element;
			}
		}

		public ObjectType ObjectType
		{
			get
			{
				return _type;
			}
		}

		public void Commit()
		{
			CommunicationObjectController.IEditObjectContext context = CommunicationObjectController.EditObjectContext.CreateUndoableEditObject(Element);
			CommunicationObjectController.IContext baseContext = context;
			baseContext.ObjectType = Type;
			baseContext.ObjectSubtype = Subtype;
			// The base context commits before SpecializedCommit, so subclass work runs after the
			// type and subtype are written.
			baseContext.Commit();
            SpecializedCommit();
		}

		public ICollection ValidSubtypes
		{
			get
			{
				// A new collection is built on each read, and it is empty when no known subtype is
				// valid for the current type.
				StringCollection validSubtypes = new StringCollection();
				foreach (string subtype in CommunicationObjectController.ObjectSubtypes)
				{
					if (IsValidSubtype(subtype))
					{
						validSubtypes.Add(subtype);
					}
				}
				return validSubtypes;
			}
		}

		public bool IsValidSubtype(string subtype)
		{
			return CommunicationObjectController.IsValidSubtypeFor(_type.Type, CommunicationObjectController.GetSubtypeFromRepresentationalName(subtype));
		}

		public string Type
		{
			get
			{
				return CommunicationObjectController.MakeRepresentationalName(_type.Type);
			}
			set
			{
				// The frozen check comes first, so a frozen element throws
				// InvalidOperationException even for an invalid name.
				if (CommunicationObjectController.TypeIsFrozen(Element))
				{
					throw new System.InvalidOperationException("type is frozen");
				}
				if (!IsValidType(value))
				{
					throw new System.ArgumentException("not a valid type: " + value);
				}
				CommunicationObjectController.Type newType = CommunicationObjectController.GetTypeFromRepresentationalName(value);
				// Setting the current type again keeps the existing subtype.
				if (newType != _type.Type)
				{
					// A type change discards the old subtype and takes the default for the new
					// type, so the pair never holds a subtype left over from another type.
					_type = new ObjectType(newType, GetDefaultFor(newType));
				}
			}
		}

		public static CommunicationObjectController.Subtype GetDefaultFor(CommunicationObjectController.Type type)
		{
			// The default subtype of a type is the one FixSubtype gives an unset subtype of it.
			return CommunicationObjectController.FixSubtype(type, CommunicationObjectController.Subtype.none);
		}

		public string Subtype
		{
			get
			{
				CommunicationObjectController.Subtype subtype = _type.Subtype;
				// Fixing on read means a stored none is shown as the type's default.
				subtype = CommunicationObjectController.FixSubtype(_type.Type, subtype);
				return CommunicationObjectController.MakeRepresentationalName(subtype);
			}
			set
			{
				CommunicationObjectController.Subtype newSubtype = CommunicationObjectController.GetSubtypeFromRepresentationalName(value);
				// Fixing before validating lets a name that maps to none pass as the type's
				// default.
				newSubtype = CommunicationObjectController.FixSubtype(_type.Type, newSubtype);
				if (!CommunicationObjectController.IsValidSubtypeFor(_type.Type, newSubtype))
				{
					throw new System.ArgumentException("not a valid subtype: " + value);
				}
				_type = new ObjectType(_type.Type, newSubtype);
			}
		}

		public static bool IsValidType(string type)
		{
			foreach (string typeRepresentationalName in CommunicationObjectController.ObjectTypes)
			{
				// The match is exact and case-sensitive.
				if (typeRepresentationalName == type)
				{
					return true;
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Commit calls this after the base edit context has committed.
		/// </summary>
		protected abstract void SpecializedCommit();
	}
}
