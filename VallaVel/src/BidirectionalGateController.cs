/*
 * Keeps a pending negation setting for the element's "ControlIn" input, seeded from that point's
 * current Inverted flag, and applies it on commit through a set-point-inversion command from the
 * logic command factory.
 */
using ApplicationController;
using LSGLLogicInterfaces;

namespace VallaVel
{
	public class BidirectionalGateController : StandardController
	{
		private IElement _element;
		/// <summary>
		/// Pending value, which differs from the point only after the property is set and before
		/// commit.
		/// </summary>
		private bool _controlInputNegated;
		
		#region konstruktor

		public BidirectionalGateController(IElement element) : base(element)
		{
			_element = element;
			_controlInputNegated = ((IElementPoint)_element.GetInPoint("ControlIn")).Inverted;
		}

		#endregion

		#region property

		public bool ControlInputNegated
		{
			get { return _controlInputNegated; }
			set { _controlInputNegated = value; }
		}

		#endregion

		#region metody

		public bool CanNegateControlInPoint()
		{
			IInPoint controlInput = _element.GetInPoint("ControlIn");
			IComand controlInputNegatedComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)controlInput, true);
			// Validates a command that would set inversion to true but never executes it.
			return controlInputNegatedComand.Validate().Result == ComandResult.ResultEnum.Ok;
		}

		protected override void SpecializedCommit()
		{
			IInPoint controlInput = _element.GetInPoint("ControlIn");
			// An unchanged setting issues no command.
			if (_controlInputNegated != ((IElementPoint)controlInput).Inverted)
			{
				IComand controlInputNegatedComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)controlInput, _controlInputNegated);
				controlInputNegatedComand.Validate();
				controlInputNegatedComand.Do();
			}
		}

		#endregion
	}
}
