/*
 * Base for element editor controllers. It caches the element's name and number when built, and the
 * Number setter validates through NumberParameterManager before storing. Commit renames and throws
 * ComandResultException if the rename is invalid. It then sets the number through a set-parameter
 * command and calls the subclass's SpecializedCommit. Both commands run even when nothing changed.
 */
using LSGLLogicInterfaces;
using MelriVel;
using LogicTimeDefinitions;
using System.Resources;

namespace ApplicationController
{
	/// <summary>
	/// reusable logic for all editor controllers with std. elements
	/// </summary>

	public abstract class StandardController
	{
		private IElement _element;
		private string _name;
		private string _number;

		public StandardController(IElement element)
		{
			_element = element;
			_name = _element.GetName();
			_number = _element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName).Value;
		}

		public void Commit()
		{
			IComand command;
			command =  LogicRegistry.LogicComandFactory.CreateRenameElementComand(_element, _name);
			ComandResult result = command.Validate();
			if (result.Result != ComandResult.ResultEnum.Ok)
			{
				throw new ComandResultException(result);
			}
			command.Do();
			command = LogicRegistry.LogicComandFactory.CreateSetParameterComand(
				_element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName), this._number);
			command.Validate();  // let throw this one as well
			command.Do();
			SpecializedCommit();
		}

		protected abstract void SpecializedCommit();

		public string Name
		{
			get { return _name;}
			set { _name = value;}
		}

		public string Number
		{
			get { return _number;}
			set 
			{ 
				NumberParameterManager.ValidateNumber(_element, value);
				_number = value;
			}
		}
	}
}
