/*
 * Checks a downloaded program image against a reference byte array, section by section, and
 * reports every difference through events. CompareImages runs five section checks: external
 * in/outs, gates, timers, value comparators and logical elements. Each check first compares how
 * many slots are in use and, only if the counts agree, walks every slot and compares fields and
 * links. The DownloadImage supplies its sections through properties, while CompareImageHolder
 * copies the same sections out of the raw array at fixed base addresses. Marker links are traced
 * in each image to the element that drives the marker, so they are compared by that element rather
 * than by marker number.
 */
using System;
using System.Collections;
using System.Text;
using LogicTimeDefinitions;
using DownloadComponent.Parameter;

namespace DownloadComponent.Diagnostics
{
	public class ImageComparer
	{
		#region Events
		/// <summary>
		/// Handler for CompareError. The args carry a label for the affected element, the value
		/// found in the downloaded image and the value expected from the reference array.
		/// </summary>
		public delegate void ImageComparerErrorEventHandler(object sender, ImageComparerErrorEventArgs args);
		/// <summary>
		/// Subscriptions are kept in a private multicast delegate through Delegate.Combine and
		/// Delegate.Remove. Removing a handler that was never added leaves the list unchanged.
		/// </summary>
		public event ImageComparerErrorEventHandler CompareError
		{
			add { _compareError = (ImageComparerErrorEventHandler)System.Delegate.Combine(_compareError, value); }
			remove { _compareError = (ImageComparerErrorEventHandler)System.Delegate.Remove(_compareError, value); }
		}
		private ImageComparerErrorEventHandler _compareError = null;

		/// <summary>
		/// Raises the event synchronously on the calling thread. With no subscriber the message is
		/// dropped, but the boolean result of the comparison still reflects the difference. "found"
		/// always describes the downloaded image and "expected" the reference array.
		/// </summary>
		private void FireComparerErrorEvent(string elementEffected, string found, string expected)
		{
			if(_compareError != null)
			{
				_compareError(this, new ImageComparerErrorEventArgs(elementEffected, found, expected));
			}
		}
		
		/// <summary>
		/// Handler for CompareProgress. It receives one header per section and one summary line per
		/// compared slot.
		/// </summary>
		public delegate void ImageComparerProgressDescriptionEventHandler(object sender, ImageComparerProgressDescriptionEventArgs args);
		public event ImageComparerProgressDescriptionEventHandler CompareProgress 
		{
			add { _compareProgress = (ImageComparerProgressDescriptionEventHandler)System.Delegate.Combine(_compareProgress, value); }
			remove 
			{ _compareProgress = (ImageComparerProgressDescriptionEventHandler)System.Delegate.Remove(_compareProgress, value); }
		}
		private ImageComparerProgressDescriptionEventHandler _compareProgress = null;

		/// <summary>
		/// Same null-guarded, synchronous raise as FireComparerErrorEvent.
		/// </summary>
		private void FireProgressDescription(string description)
		{
			if(_compareProgress != null)
			{
				_compareProgress(this, new ImageComparerProgressDescriptionEventArgs(description));
			}
		}
		#endregion

		#region private data

		/// <summary>
		/// The image under test. It is passed as "image" to the helpers, read as "target" inside
		/// them, and reported as "found" in every message.
		/// </summary>
		private DownloadImage _theImage;
		/// <summary>
		/// Wraps the reference array. It is passed as "checkImage", read as "source" inside the
		/// helpers, and reported as "expected".
		/// </summary>
		private CompareImageHolder _compareImage;

		#endregion

		#region c'tor
		/// <summary>
		/// compareWith must hold at least 0xB000 bytes, or ArgumentException is thrown before any
		/// field is set. A null array fails earlier, at GetLength, with NullReferenceException.
		/// pluginImage is not checked here, so a null value fails only when a comparison reads one
		/// of its sections.
		/// </summary>
		public ImageComparer(DownloadImage pluginImage, byte[] compareWith)
		{
			if(compareWith.GetLength(0) < 0x0B000)
			{
				throw new System.ArgumentException("The image must contain at least 0xB000 bytes", "compareWith");
			}

			_theImage = pluginImage;
			// Only the length is checked here. Section slices are cut later by CompareImageHolder,
			// and its Array.Copy throws ArgumentException if a slice runs past the end of the
			// array.
			_compareImage = new CompareImageHolder(compareWith);
		}
		#endregion

		#region public methods
		/// <summary>
		/// All five section checks run before any result is inspected. Differences in later
		/// sections are therefore still reported through CompareError even when an earlier section
		/// has already failed. The nested ifs amount to a logical AND: results true, false, true,
		/// true, true give false. An unresolvable marker link throws ApplicationException out of
		/// this call.
		/// </summary>
		public bool CompareImages()
		{
			bool retVal = CompareExternalInOuts();
			bool retVal2 = CompareGates();
			bool retVal3 = CompareTimers();
			bool retVal4 = CompareValueComparators();
			bool retVal5 = CompareLogicalElements();
			
			if(retVal)
			{
				if(retVal2)
				{
					if(retVal3)
					{
						if(retVal4)
						{
							return retVal5;
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region private methods
		#region LogicalElements
		/// <summary>
		/// Every section method follows the same pattern. It emits a header, compares used-slot
		/// counts, and only when the counts agree compares every slot from 0 up to the maximum,
		/// unused ones included. A count mismatch skips all per-slot checks and their progress
		/// lines.
		/// </summary>
		private bool CompareLogicalElements()
		{
			bool retVal = true;

			FireProgressDescription("Comparing LogicalElements\r\n");
			// retVal is overwritten here, so its initial true only matters for readability. The
			// per-slot loop can only turn it false.
			retVal = CompareLogicalElementCounts(_theImage.LogicalElementImage, _compareImage.LogicalElementImage);
			
			if(retVal)
			{
				// Slots that are unused in both images compare equal and still produce an "OK"
				// progress line.
				for(int i = 0; i < (int)DownloadDefinitions.MaxLogicalElements; i++)
				{
					// A new builder is created for each slot, and the comparison helpers append
					// mismatch text to it. "OK" is appended only when the slot matched, so a
					// failing line ends with the last "found, expected;" pair instead.
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					builder.AppendFormat("\tLogicalElement {0}: ", i.ToString());
					if(CompareLogicalElement(i, _theImage.LogicalElementImage, _compareImage.LogicalElementImage, builder))
					{
						builder.Append("OK");
					}
					else
					{
						retVal = false;
					}
					// One progress line per slot is sent, whether the slot passed or failed, for
					// example a tab, "LogicalElement 3: ", then "OK".
					FireProgressDescription(builder.ToString());
				}
			}
			
			return retVal;
		}

		/// <summary>
		/// Only totals are compared here. Slots 0 and 2 used in the image against slots 0 and 1 in
		/// the source both give a count of 2 and pass. The misplacement is then caught in the
		/// per-slot pass as a type difference.
		/// </summary>
		private bool CompareLogicalElementCounts(byte[] inputImage, byte[] checkImage)
		{
			int countInput = CountLogicalElementsInImage(inputImage);
			int countCompare = CountLogicalElementsInImage(checkImage);

			// The error carries the image count as "found" and the source count as "expected",
			// under the section label "LogicalElements".
			if(countInput != countCompare)
			{
				string foundString = string.Format("LogicalElement count in image is {0}", countInput.ToString());
				string expectedString = string.Format("LogicalElement count in source is {0}", countCompare.ToString());
				FireComparerErrorEvent("LogicalElements", foundString, expectedString);
				return false;
			}
			return true;
		}
		/// <summary>
		/// A slot counts as used when its element type is anything other than GatterTypeUnused.
		/// </summary>
		private int CountLogicalElementsInImage(byte[] image)
		{
			int logicalElementCount = 0;
			for(int i = 0; i < (int)DownloadDefinitions.MaxLogicalElements; i++)
			{
				byte[] logicalElementImage = LogicalElementParameter.ExtractFromImage(image, i);
				LogicTimeDefinitions.TemplateDefinitions.GatterTypes elementType = LogicalElementParameter.GetElementType(logicalElementImage);
				// Define the number of logical elements by their type, GatterTypeUnused means Logicelement not defined
				if((int)elementType != (int)LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeUnused)
				{
					logicalElementCount++;
				}
			}
			return logicalElementCount;
		}

		/// <summary>
		/// A differing element type ends the check for this slot. Output and inputs are only
		/// compared when both sides hold the same type and that type is not GatterTypeUnused.
		/// </summary>
		private bool CompareLogicalElement(int elementIndex, byte[] image, byte[] checkImage, System.Text.StringBuilder builder)
		{
			bool retVal = true;
			// target is read from the downloaded image and source from the reference array; the
			// found and expected messages follow this pairing.
			byte[] target = LogicalElementParameter.ExtractFromImage(image, elementIndex);
			byte[] source = LogicalElementParameter.ExtractFromImage(checkImage, elementIndex);

			// Only the type is reported when the types differ. Output and inputs of that slot are
			// skipped, so each slot raises at most one type error.
			if(LogicalElementParameter.GetElementType(target) != LogicalElementParameter.GetElementType(source))
			{
				string found = string.Format("LogicalElement type in image is {0}", LogicalElementParameter.GetElementType(target).ToString());
				string expected = string.Format("LogicalElement type in source is {0}", LogicalElementParameter.GetElementType(source).ToString());
				FireComparerErrorEvent(string.Format("LogicalElement {0}", elementIndex), found, expected);
				retVal = false;
			}
			else
			{
				// GatterTypeUnused slots hold no element, so their output and inputs are not examined.
				if((int)LogicalElementParameter.GetElementType(target) != (int)LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeUnused)
				{
					
					byte[] targetOutput = LogicalElementParameter.GetOutput(source);
					byte[] sourceOutput = LogicalElementParameter.GetOutput(target);
					// The output is compared through CompareStandardIoWithNegation. Its negation
					// flag is checked only after the link itself has matched.
					if(!CompareStandardIoWithNegation(string.Format("LogicalElement {0} output", elementIndex), sourceOutput, targetOutput, builder))
					{
						retVal = false;
					}
					
					// Input mismatches go only to CompareError, never into builder. A slot can
					// therefore end its progress line without "OK" and without any mismatch text.
					if(!CompareLogicalElementInputs(elementIndex, image, checkImage))
					{
						retVal = false;
					}
				}
			}

			return retVal;
		}
				
		/// <summary>
		/// Collects the input records that point at this element from each side, compares how many
		/// there are, then looks up every reference input in the image's list. Slot positions
		/// inside the input table do not matter, because matching is done by link content.
		/// </summary>
		private bool CompareLogicalElementInputs(int elementIndex, byte[] image, byte[] checkImage)
		{
			bool retVal = true;
			System.Collections.ArrayList checkInputs = GetInputsForLogicalElement(elementIndex, _compareImage.LogicalElementInputImage);
			System.Collections.ArrayList inputs = GetInputsForLogicalElement(elementIndex, _theImage.LogicalElementInputImage);

			// Input-count errors are reported under the element label, with the image's count as
			// found and the reference count as expected.
			if(checkInputs.Count != inputs.Count)
			{
				string found = string.Format("Input count in image is {0}", inputs.Count.ToString());
				string expected = string.Format("Input count in source is {0}", checkInputs.Count.ToString());
				FireComparerErrorEvent(string.Format("LogicalElement {0}", elementIndex), found, expected);
				retVal = false;
			}
			else
			{
				// Matches are not consumed. Two identical reference inputs can both be satisfied
				// by the same image input; the equal counts checked above are the only guard on
				// multiplicity.
				foreach(byte[] input in checkInputs)
				{
					if(!this.CompareLogicalElementInput(elementIndex, input, inputs))
					{
						retVal = false;
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// The search stops at the first image input whose link matches, and that input's negation
		/// flag decides the result. Example: a reference input linked to object 4 and not negated,
		/// matched by an image input linked to object 4 but negated, raises a negation error and
		/// returns false without looking further.
		/// </summary>
		private bool CompareLogicalElementInput(int elementIndex, byte[] input, ArrayList listInTarget)
		{
			bool negated = LogicalElementInputParameter.GetNegated(input);
			byte[] inputImage = LogicalElementInputParameter.GetInput(input);
			foreach(byte[] innerInput in listInTarget)
			{
				byte[] innerInputImage = LogicalElementInputParameter.GetInput(innerInput);
				// queryOnly is true, so CompareStandardIo neither writes to the null builder nor
				// raises events. An unresolvable marker link still throws, though.
				if(CompareStandardIo("", innerInputImage, inputImage, null, true))
				{
					bool negated2 = LogicalElementInputParameter.GetNegated(innerInput);
					if(negated == negated2)
					{
						return true;
					}
					else
					{
						string found = string.Format("Input negation flag in image is {0}", negated2.ToString());
						string expected = string.Format("Input negation in source is {0}", negated.ToString());
						FireComparerErrorEvent(string.Format("LogicalElement {0}", elementIndex), found, expected);
						return false;
					}
				}
			}
			
			// Reached only when no image input carries the same link. The reference input's link
			// type, element number and negation flag are reported as the expected value.
			string found2 = string.Format("Input not exists");
			string expected2 = string.Format("Input in image is: LinkedTo={0} Number={1}, Negated={2}", StandardIoParameter.GetLinkType(inputImage).ToString(), 
				StandardIoParameter.GetElementNumber(inputImage).ToString(),
					negated);
			FireComparerErrorEvent(string.Format("LogicalElement {0}", elementIndex), found2, expected2);
			return false;
		}

		/// <summary>
		/// Walks every slot of the input table and keeps, in slot order, the records whose link is
		/// defined and whose owning element number equals elementNumber. An element with no inputs
		/// yields an empty list.
		/// </summary>
		private ArrayList GetInputsForLogicalElement(int elementNumber, byte[] image)
		{
			ArrayList logicalElementInputs = new ArrayList();

			for(int i = 0; i < (int)DownloadDefinitions.MaxLogicalElementInputs; i++)
			{
				byte[] inputImage = LogicalElementInputParameter.ExtractFromImage(image, i);
				byte[] innerImage = LogicalElementInputParameter.GetInput(inputImage);
				// A slot with an Undefined link is treated as empty even if its element-number
				// field happens to match.
				if(( StandardIoParameter.GetLinkType(innerImage) != DownloadDefinitions.LinkTypes.Undefined)
					&& (LogicalElementInputParameter.GetElementNumber(inputImage) == elementNumber))
				{
					logicalElementInputs.Add(inputImage);
				}
			}

			return logicalElementInputs;
		}
		#endregion
		#region Timers
		/// <summary>
		/// Same header, count and per-slot pattern as CompareLogicalElements, applied to the timer
		/// table.
		/// </summary>
		private bool CompareTimers()
		{
			bool retVal = true;

			FireProgressDescription("Comparing timers and staircase lights\r\n");
			retVal = CompareTimerCounts(_theImage.TimerImage, _compareImage.TimerImage);
			if(retVal)
			{
				for(int i = 0; i < (int)DownloadDefinitions.MaxTimers; i++)
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					builder.AppendFormat("\tTimer/Staircase {0}: ", i.ToString());
					// Both images' timer sections are read again on every iteration. This matters
					// for the reference side, where each property read makes a fresh copy.
					if(CompareTimer(i, _theImage.TimerImage, _compareImage.TimerImage, builder))
					{
						builder.Append("OK");
					}
					else
					{
						retVal = false;
					}
					FireProgressDescription(builder.ToString());
				}
			}
			return retVal;
		}

		private bool CompareTimerCounts(byte[] timerImage, byte[] checkImage)
		{
			int countInImage = CountTimersInImage(timerImage);
			int countCompare = CountTimersInImage(checkImage);

			if(countInImage != countCompare)
			{
				string foundString = string.Format("Timer/Staircase count in image is {0}", countInImage.ToString());
				string expectedString = string.Format("Timer/Staircase count in source is {0}", countCompare.ToString());
				FireComparerErrorEvent("Timers", foundString, expectedString);
				return false;
			}
			return true;
		}

		/// <summary>
		/// A timer slot counts as used only when both its input and its output have a defined link.
		/// A slot with only one side linked is not counted.
		/// </summary>
		private int CountTimersInImage(byte[] image)
		{
			int timerCount = 0;
			for(int i = 0; i < (int)DownloadDefinitions.MaxTimers; i++)
			{
				byte[] timerImage = TimerParameter.ExtractFromImage(image, i);
				// The input link sits at offset 0 of the timer record, and the output begins right
				// after it, at StandardIoParameter.ImageSize.
				byte[] input = StandardIoParameter.ExtractImageAt(timerImage, 0);
				byte[] output = StandardIoWithNegationParameter.ExtractImageAt(timerImage, 
					(uint)(StandardIoParameter.ImageSize));
				if(StandardIoParameter.GetLinkType(input) != DownloadDefinitions.LinkTypes.Undefined
					&& StandardIoWithNegationParameter.GetLinkType(output) != DownloadDefinitions.LinkTypes.Undefined)
				{
					timerCount++;
				}
			}
			return timerCount;
		}

		/// <summary>
		/// Each field is checked even after an earlier one has failed. A single slot can therefore
		/// append several "found, expected;" pairs to builder and raise several errors.
		/// </summary>
		private bool CompareTimer(int elementIndex, byte[] image, byte[] checkImage, System.Text.StringBuilder builder)
		{
			
			bool retVal = true;

			byte[] source = TimerParameter.ExtractFromImage(checkImage, elementIndex);
			byte[] target = TimerParameter.ExtractFromImage(image, elementIndex);

			byte[] sourceInput = TimerParameter.GetInput(source);
			byte[] targetInput = TimerParameter.GetInput(target);
			// Input and output are compared as plain links with queryOnly false, so any negation
			// data in the record plays no part here.
			if(!CompareStandardIo(string.Format("Timer/Staircase {0} input", elementIndex), targetInput, sourceInput, builder, false))
			{
				retVal = false;
			}

			byte[] sourceOutput = TimerParameter.GetOutput(source);
			byte[] targetOutput = TimerParameter.GetOutput(target);
			if(!CompareStandardIo(string.Format("Timer/Staircase {0} output", elementIndex), targetOutput, sourceOutput, builder, false))
			{
				retVal = false;
			}

			// Filter type, delay on, delay off and pulse duration are compared as raw values with
			// no tolerance. For example, delays of 10 and 11 differ.
			if(TimerParameter.GetFilterType(source) != TimerParameter.GetFilterType(target))
			{
				string found = string.Format("Filter type in image is {0}", TimerParameter.GetFilterType(target).ToString());
				string expected = string.Format("Filter type in source is {0}", TimerParameter.GetFilterType(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Timer/Staircase {0}", elementIndex), found, expected);
				retVal = false;
			}

			ushort sourceDON = TimerParameter.GetDelayOn(source);
			ushort targetDON = TimerParameter.GetDelayOn(target);
			if(sourceDON != targetDON)
			{
				string found = string.Format("DelayOn value in image is {0}", targetDON.ToString());
				string expected = string.Format("DelayOn value in source is {0}",sourceDON.ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Timer/Staircase {0}", elementIndex), found, expected);
				retVal = false;
			}

			ushort sourceDOF = TimerParameter.GetDelayOff(source);
			ushort targetDOF = TimerParameter.GetDelayOff(target);
			if(sourceDOF != targetDOF)
			{
				string found = string.Format("DelayOff value in image is {0}", targetDOF.ToString());
				string expected = string.Format("DelayOff value in source is {0}",sourceDOF.ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Timer/Staircase {0}", elementIndex), found, expected);
				retVal = false;
			}

			ushort sourcePulse = TimerParameter.GetPulseDuration(source);
			ushort targetPulse = TimerParameter.GetPulseDuration(target);
			if(sourcePulse != targetPulse)
			{
				string found = string.Format("PulseDuration value in image is {0}", targetPulse.ToString());
				string expected = string.Format("PulseDuration value in source is {0}",sourcePulse.ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Timer/Staircase {0}", elementIndex), found, expected);
				retVal = false;
			}
			
			return retVal;
		}
		#endregion
		#region ValueComparators
		/// <summary>
		/// Same header, count and per-slot pattern, applied to the value-comparator table.
		/// </summary>
		private bool CompareValueComparators()
		{
			bool retVal = true;

			FireProgressDescription("Comparing ValueComparators\r\n");
			retVal = CompareValueComparatorCounts(_theImage.ValueComparatorImage, 
				_compareImage.ValueComparatorImage);
			if(retVal)
			{
				for(int i = 0; i < (int)DownloadDefinitions.MaxValueComparators; i++)
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					builder.AppendFormat("\tValueComparators {0}: ", i.ToString());
					if(CompareValueComparator(i, _theImage.ValueComparatorImage, 
						_compareImage.ValueComparatorImage, builder))
					{
						builder.Append("OK");
					}
					else
					{
						retVal = false;
					}
					FireProgressDescription(builder.ToString());
				}
			}
			return retVal;
		}

		private bool CompareValueComparatorCounts(byte[] comparatorImage, byte[] checkImage)
		{
			int countInImage = this.CountValueComparatorsInImage(comparatorImage);
			int countCompare = this.CountValueComparatorsInImage(checkImage);

			if(countInImage != countCompare)
			{
				string foundString = string.Format("ValueComparator count in image is {0}", countInImage.ToString());
				string expectedString = string.Format("ValueComparator count in source is {0}", countCompare.ToString());
				FireComparerErrorEvent("ValueComparators", foundString, expectedString);
				return false;
			}
			return true;
		}

		/// <summary>
		/// A comparator counts as used only when inputs E1 and E2 and output A all have defined
		/// links. The overflow output is not required.
		/// </summary>
		private int CountValueComparatorsInImage(byte[] image)
		{
			int valueComparatorCount = 0;
			for(int i = 0; i < (int)DownloadDefinitions.MaxValueComparators; i++)
			{
				byte[] currentValueComparator = ValueComparatorParameter.ExtractFromImage(image, i);
				byte[] inputA = ValueComparatorParameter.GetInputE1(currentValueComparator);
				byte[] inputB = ValueComparatorParameter.GetInputE2(currentValueComparator);
				byte[] outputA = ValueComparatorParameter.GetOutputA(currentValueComparator);
				if(StandardIoParameter.GetLinkType(inputA) != DownloadDefinitions.LinkTypes.Undefined
					&& StandardIoParameter.GetLinkType(inputB) != DownloadDefinitions.LinkTypes.Undefined
						&& StandardIoParameter.GetLinkType(outputA) != DownloadDefinitions.LinkTypes.Undefined)
				{
					valueComparatorCount++;
				}
			}
			return valueComparatorCount;
		}

		/// <summary>
		/// Compares comparator type, object type, both inputs, output A, the overflow output and
		/// the offset, in that order. Every check runs, so all differences of one slot are reported
		/// together.
		/// </summary>
		private bool CompareValueComparator(int elementIndex, byte[] image, byte[] checkImage,
			System.Text.StringBuilder builder)
		{
			bool retVal = true;

			byte[] source = ValueComparatorParameter.ExtractFromImage(checkImage, elementIndex);
			byte[] target = ValueComparatorParameter.ExtractFromImage(image, elementIndex);

			// Enum values are compared with !=, and their ToString form goes into the messages.
			if(ValueComparatorParameter.GetComparatorType(source) != ValueComparatorParameter.GetComparatorType(target))
			{
				string found = string.Format("Comparator type in image is {0}", ValueComparatorParameter.GetComparatorType(target).ToString());
				string expected = string.Format("Comparator type in source is {0}", ValueComparatorParameter.GetComparatorType(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("ValueComparator {0}", elementIndex), found, expected);
				retVal = false;
			}

			if(ValueComparatorParameter.GetObjectType(source) != ValueComparatorParameter.GetObjectType(target))
			{
				string found = string.Format("Object type in image is {0}", ValueComparatorParameter.GetObjectType(target).ToString());
				string expected = string.Format("Object type in source is {0}", ValueComparatorParameter.GetObjectType(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("ValueComparator {0}", elementIndex), found, expected);
				retVal = false;
			}

			byte[] sourceInputE1 = ValueComparatorParameter.GetInputE1(source);
			byte[] targetInputE1 = ValueComparatorParameter.GetInputE1(target);
			if(!CompareStandardIo(string.Format("ValueComparator {0} input E1", elementIndex), 
				targetInputE1, sourceInputE1, builder, false))
			{
				retVal = false;
			}

			byte[] sourceInputE2 = ValueComparatorParameter.GetInputE2(source);
			byte[] targetInputE2 = ValueComparatorParameter.GetInputE2(target);
			if(!CompareStandardIo(string.Format("ValueComparator {0} input E2", elementIndex), 
				targetInputE2, sourceInputE2, builder, false))
			{
				retVal = false;
			}

			byte[] sourceOutputA = ValueComparatorParameter.GetOutputA(source);
			byte[] targetOutputA = ValueComparatorParameter.GetOutputA(target);
			if(!CompareStandardIo(string.Format("ValueComparator {0} output A", elementIndex),
				targetOutputA, sourceOutputA, builder, false))
			{
				retVal = false;
			}

			// The overflow output is compared even though it plays no part in counting used
			// comparators.
			byte[] sourceOutputOverflow = ValueComparatorParameter.GetOutputOverflow(source);
			byte[] targetOutputOverflow = ValueComparatorParameter.GetOutputOverflow(target);	
			if(!CompareStandardIo(string.Format("ValueComparator {0} output Overflow", elementIndex),
				targetOutputOverflow, sourceOutputOverflow, builder, false))
			{
				retVal = false;
			}

			// The offset is compared as a raw uint, so any difference at all fails.
			uint sourceOffset = ValueComparatorParameter.GetOffset(source);
			uint targetOffset = ValueComparatorParameter.GetOffset(target);
			if(sourceOffset != targetOffset)
			{
				string found = string.Format("Offset in image is {0}", targetOffset.ToString());
				string expected = string.Format("Offset in source is {0}", sourceOffset.ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("ValueComparator {0}", elementIndex), found, expected);
				retVal = false;
			}
	
			return retVal;
		}
		#endregion
		#region Gates
		/// <summary>
		/// Same header, count and per-slot pattern, applied to the gate table, where gates and
		/// bidirectional gates share one table.
		/// </summary>
		private bool CompareGates()
		{
			bool retVal = true;

			FireProgressDescription("Comparing gates and bidirectional gates\r\n");
			retVal = CompareGateCounts(
				_theImage.GateImage, _compareImage.GateImage);
			if(retVal)
			{
				for(int i = 0; i < (int)DownloadDefinitions.MaxGates; i++)
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					builder.AppendFormat("\tGate/Bidirectional Gate {0}: ", i.ToString());
					if(CompareGate(i, _theImage.GateImage, _compareImage.GateImage, builder))
					{
						builder.Append("OK");
					}
					else
					{
						retVal = false;
					}
					FireProgressDescription(builder.ToString());
				}
			}
			return retVal;
		}
		
		private bool CompareGateCounts(byte[] gatesImage, byte[] checkImage)
		{
			int countInImage = this.CountGatesInImage(gatesImage);
			int countCompare = this.CountGatesInImage(checkImage);

			if(countInImage != countCompare)
			{
				string foundString = string.Format("Gate count in image is {0}", countInImage.ToString());
				string expectedString = string.Format("Gate count in source is {0}", countCompare.ToString());
				FireComparerErrorEvent("Gates", foundString, expectedString);
				return false;
			}
			return true;
		}

		/// <summary>
		/// A gate counts as used when its left and right sides both have defined links. The
		/// control-in link is not considered when counting.
		/// </summary>
		private int CountGatesInImage(byte[] image)
		{
			int gateCount = 0;
			for(int i = 0; i < (int)DownloadDefinitions.MaxGates; i++)
			{
				byte[] gateImage = GateParameter.ExtractFromImage(image, i);
				byte[] leftSide = GateParameter.GetLeftSide(gateImage);
				byte[] rightSide = GateParameter.GetRightSide(gateImage);
				if(StandardIoParameter.GetLinkType(leftSide) != DownloadDefinitions.LinkTypes.Undefined
					&& StandardIoWithNegationParameter.GetLinkType(rightSide) != DownloadDefinitions.LinkTypes.Undefined)
				{
					gateCount++;
				}
			}
			return gateCount;
		}

		/// <summary>
		/// Control-in is compared together with its negation flag, while the left and right sides
		/// are compared as plain links. Filter type and additional function follow, and each field
		/// is checked independently.
		/// </summary>
		private bool CompareGate(int elementIndex, byte[] image, byte[] checkImage, System.Text.StringBuilder builder)
		{
			bool retVal = true;

			byte[] source = GateParameter.ExtractFromImage(checkImage, elementIndex);
			byte[] target = GateParameter.ExtractFromImage(image, elementIndex);

			byte[] sourceControlIn = GateParameter.GetControlIn(source);
			byte[] targetControlIn = GateParameter.GetControlIn(target);
			if(!CompareStandardIoWithNegation(string.Format("Gate/BidirectionalGate {0} control-in", elementIndex), targetControlIn, sourceControlIn, builder))
			{
				retVal = false;
			}

			byte[] sourceLeftSide = GateParameter.GetLeftSide(source);
			byte[] targetLeftSide = GateParameter.GetLeftSide(target);
			if(!CompareStandardIo(string.Format("Gate/BidirectionalGate {0} left-side", elementIndex), targetLeftSide, 
				sourceLeftSide, builder, false))
			{
				retVal = false;
			}

			byte[] sourceRightSide = GateParameter.GetRightSide(source);
			byte[] targetRightSide = GateParameter.GetRightSide(target);
			if(!CompareStandardIo(string.Format("Gate/BidirectionalGate {0} right-side", elementIndex), 
				targetRightSide, sourceRightSide, builder, false))
			{
				retVal = false;
			}

			if(GateParameter.GetFilterType(source) != GateParameter.GetFilterType(target))
			{
				string found = string.Format("Filter type in image is {0}", GateParameter.GetFilterType(target).ToString());
				string expected = string.Format("Filter type in source is {0}", GateParameter.GetFilterType(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Gate/BidirectionalGate {0}", elementIndex), found, expected);
				retVal = false;
			}

			// The additional function also tells a gate from a bidirectional gate, as the marker
			// trace below shows. A difference here therefore changes the kind of element being
			// compared.
			if(GateParameter.GetAdditionalFunction(source) != GateParameter.GetAdditionalFunction(target))
			{
				string found = string.Format("Function type in image is {0}", GateParameter.GetAdditionalFunction(target).ToString());
				string expected = string.Format("Function type in source is {0}", GateParameter.GetAdditionalFunction(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Gate/BidirectionalGate {0}", elementIndex), found, expected);
				retVal = false;
			}

			return retVal;
		}
		#endregion
		#region ExternalInOut
		/// <summary>
		/// Same pattern, except that the count check reads both external in/out sections through
		/// the fields instead of taking arrays.
		/// </summary>
		private bool CompareExternalInOuts()
		{
			bool retVal = true;

			FireProgressDescription("Comparing Extrnal In/out elements\r\n");
			retVal = CompareExternalInOutCounts();
			if(retVal)
			{
				for(int i = 0; i < (int)DownloadDefinitions.MaxCommunicationObjects; i++)
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					builder.AppendFormat("\tInOut {0}: ", i.ToString());
					if(CompareExternalInOut(i, _theImage.ExternalInOutImage, _compareImage.ExternalInOutImage, builder))
					{
						builder.Append("OK");
					}
					else
					{
						retVal = false;
					}
					FireProgressDescription(builder.ToString());
				}
			}
			return retVal;
		}

		/// <summary>
		/// A slot counts as used when its object type differs from Undefined. The byte casts
		/// compare the underlying values of the two enums.
		/// </summary>
		private int CountExternalInOutsInImage(byte[] image)
		{
			int externalInOutCount = 0;
			for(int i = 0; i < (int)DownloadDefinitions.MaxCommunicationObjects; i++)
			{
				byte[] element = ExternalInOutParameter.ExtractFromImage(image, i);
				// Define the number of extern inputs/outputs by their type, Undefined means not defined
				if((byte)ExternalInOutParameter.GetObjectType(element) != (byte)DownloadDefinitions.ObjectTypes.Undefined)
				{
					externalInOutCount++;
				}
			}
			return externalInOutCount;
		}

		private bool CompareExternalInOutCounts()
		{
			int countInImage = this.CountExternalInOutsInImage(_theImage.ExternalInOutImage);
			int countCompare = this.CountExternalInOutsInImage(_compareImage.ExternalInOutImage);

			if(countInImage != countCompare)
			{
				string foundString = string.Format("External InOut count in image is {0}", countInImage.ToString());
				string expectedString = string.Format("External InOut count in source is {0}", countCompare.ToString());
				FireComparerErrorEvent("InOuts", foundString, expectedString);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Compares object type, send flag, the hot-boot and cold-boot initialisation types, and
		/// the hot-boot and cold-boot initial values. Every check runs, so all differences of one
		/// slot are reported.
		/// </summary>
		private bool CompareExternalInOut(int elementIndex, byte[] image, byte[] checkImage, System.Text.StringBuilder builder)
		{
			byte[] target = ExternalInOutParameter.ExtractFromImage(image, elementIndex);
			byte[] source = ExternalInOutParameter.ExtractFromImage(checkImage, elementIndex);

			bool retVal = true;

			if(ExternalInOutParameter.GetObjectType(target) != ExternalInOutParameter.GetObjectType(source))
			{
				string found = string.Format("Element type in image is {0}", ExternalInOutParameter.GetObjectType(target).ToString());
				string expected = string.Format("Element type in source is {0}", ExternalInOutParameter.GetObjectType(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Object {0}", elementIndex), found, expected);
				retVal = false;
			}

			if(ExternalInOutParameter.GetSendFlag(source) != ExternalInOutParameter.GetSendFlag(target))
			{
				string found = string.Format("Send type in image is {0}", ExternalInOutParameter.GetSendFlag(target).ToString());
				string expected = string.Format("Send type in source is {0}", ExternalInOutParameter.GetSendFlag(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Object {0}", elementIndex), found, expected);
				retVal = false;
			}

			if(ExternalInOutParameter.GetInitialTypeHotBoot(target) != ExternalInOutParameter.GetInitialTypeHotBoot(source))
			{
				string found = string.Format("Hotboot mode in image is {0}", ExternalInOutParameter.GetInitialTypeHotBoot(target).ToString());
				string expected = string.Format("Hotboot mode in source is {0}", ExternalInOutParameter.GetInitialTypeHotBoot(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Object {0}", elementIndex), found, expected);
				retVal = false;
			}

			if(ExternalInOutParameter.GetInitialTypeColdBoot(target) != ExternalInOutParameter.GetInitialTypeColdBoot(source))
			{
				string found = string.Format("Coldboot mode in image is {0}", ExternalInOutParameter.GetInitialTypeColdBoot(target).ToString());
				string expected = string.Format("Coldboot mode in source is {0}", ExternalInOutParameter.GetInitialTypeColdBoot(source).ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Object {0}", elementIndex), found, expected);
				retVal = false;
			}

			// hbValueSource holds the downloaded image's value and hbValueCompare the reference
			// value, which matches the found and expected texts below. The cold-boot pair uses the
			// same convention.
			uint hbValueSource = ExternalInOutParameter.GetInitialValueHotBoot(target);
			uint hbValueCompare = ExternalInOutParameter.GetInitialValueHotBoot(source);
			if(hbValueSource != hbValueCompare)
			{
				string found = string.Format("Hotboot initial value in image is {0}", hbValueSource.ToString());
				string expected = string.Format("Hotboot initial value in source is {0}", hbValueCompare.ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Object {0}", elementIndex), found, expected);
				retVal = false;
			}

			uint cbValueSource = ExternalInOutParameter.GetInitialValueColdBoot(target);
			uint cbValueCompare = ExternalInOutParameter.GetInitialValueColdBoot(source);
			if(cbValueSource != cbValueCompare)
			{
				string found = string.Format("Coldboot initial value in image is {0}", cbValueSource.ToString());
				string expected = string.Format("Coldboot initial value in source is {0}", cbValueCompare.ToString());
				builder.AppendFormat("{0}, {1};", found, expected);
				FireComparerErrorEvent(string.Format("Object {0}", elementIndex), found, expected);
				retVal = false;
			}
			return retVal;
		}
		#endregion

		#region StandardIo
		/// <summary>
		/// Compares one link record. The link types must match first; after that the link kind
		/// decides what else is checked. Undefined links and kinds not listed pass on equal type
		/// alone. Object links must name the same element number. Marker links are traced on each
		/// side to the element that drives them. FixedValue links always fail. builder may be null
		/// only when queryOnly is true.
		/// </summary>
		private bool CompareStandardIo(string ioOfElement, byte[] target, byte[] source, System.Text.StringBuilder builder, bool queryOnly)
		{
			bool retVal = true;

			// On a type mismatch only the two link types are reported, and element numbers are not
			// examined.
			if(StandardIoParameter.GetLinkType(target) != StandardIoParameter.GetLinkType(source))
			{
				if(!queryOnly)
				{
					string found = string.Format("LinkType in image is {0}", StandardIoParameter.GetLinkType(target).ToString());
					string expected = string.Format("LinkType in source is {0}", StandardIoParameter.GetLinkType(source).ToString());
					builder.AppendFormat("{0}: {1}, {2};", ioOfElement, found, expected);
					FireComparerErrorEvent(ioOfElement, found, expected);
				}
				retVal = false;
			}
			else
			{
				// The switch is reached only when the link types are equal, so target's type
				// stands for both sides.
				switch(StandardIoParameter.GetLinkType(target))
				{
					case DownloadDefinitions.LinkTypes.Undefined:
						break;
					case DownloadDefinitions.LinkTypes.Marker:
						// -1 is the not-found result of the lookup helpers. The enum starts as
						// byte.MaxValue and keeps that value unless a lookup assigns a type.
						int foundElementNumber = -1;
						TemplateDefinitions.ElementTypes elementTypeSource = (TemplateDefinitions.ElementTypes)byte.MaxValue;
						int foundElementNumberSource = -1;
						TemplateDefinitions.ElementTypes elementType = (TemplateDefinitions.ElementTypes)byte.MaxValue;

						// Each marker number is resolved in its own image. Marker 7 in the image
						// and marker 12 in the source therefore match if both are driven by gate 3
						// of the same gate kind.
						GetElementTypeAndNumberByMarkerIndexFromImage(
							StandardIoParameter.GetElementNumber(target), ref elementType, ref foundElementNumber);
						GetElementTypeAndNumberByMarkerIndexFromCheckImage(
							StandardIoParameter.GetElementNumber(source), ref elementTypeSource, ref foundElementNumberSource);

						// An unresolved marker on either side throws ApplicationException,
						// whatever the value of queryOnly. Nothing in this class catches it, so it
						// ends CompareImages.
						if(foundElementNumber == -1 || foundElementNumberSource == -1)
						{
							throw new System.ApplicationException(string.Format("Markerlink found, but now linked element found: Source({0}), Target({1})", 
								foundElementNumberSource.ToString(), foundElementNumber.ToString()));
						}

						// Type and number are checked separately, so one link can report two
						// mismatches.
						if(elementType != elementTypeSource)
						{
							if(!queryOnly)
							{
								string found = string.Format("Linked in image to type {0}", elementType.ToString());
								string expected = string.Format("Linked in source to type {0}", elementTypeSource.ToString());
								builder.AppendFormat("{0}: {1}, {2};", ioOfElement, found, expected);
								FireComparerErrorEvent(ioOfElement, found, expected);
							}
							retVal = false;
						}

						
						if(foundElementNumber != foundElementNumberSource)
						{
							if(!queryOnly)
							{
								string found = string.Format("Linked in image to {0} number {1}", 
									elementType.ToString(), foundElementNumber.ToString());
								string expected = string.Format("Linked in source to {0} number {1}", 
									elementTypeSource.ToString(), foundElementNumberSource.ToString());
								builder.AppendFormat("{0}: {1}, {2};", ioOfElement, found, expected);
								FireComparerErrorEvent(ioOfElement, found, expected);
							}
							retVal = false;
						}

						break;
					case DownloadDefinitions.LinkTypes.Object:
						// Object links compare element numbers directly, without any resolution
						// step.
						if(StandardIoParameter.GetElementNumber(target) != StandardIoParameter.GetElementNumber(source))
						{
							if(!queryOnly)
							{
								string found = string.Format("Linked in image to object {0}", target[1]);
								string expected = string.Format("Linked in source to object {0}", source[1]);
								builder.AppendFormat("{0}: {1}, {2};", ioOfElement, found, expected);
								FireComparerErrorEvent(ioOfElement, found, expected);
							}
							retVal = false;
						}
						break;
					// Every FixedValue link is reported and fails, even when both sides hold the
					// same value.
					case DownloadDefinitions.LinkTypes.FixedValue:
						if(!queryOnly)
						{
							string found = string.Format("Linked in image to fixed value {0}, but fixed value is not supported for now", target[1]);
							string expected = string.Format("Linked in source to fixed value {0}, but fixed value is not supported for now", source[1]);
							builder.AppendFormat("{0}: {1}, {2};", ioOfElement, found, expected);
							FireComparerErrorEvent(ioOfElement, found, expected);
						}
						retVal = false;
						break;
					default:
						break;
				}
			}
			return retVal;
		}
		#endregion

		#region StandardIoWithNegation
		/// <summary>
		/// target and source are records that carry a negation flag. The plain link at offset 0 is
		/// compared first, and the negation flag only when that passes, so a link mismatch hides
		/// any negation difference.
		/// </summary>
		private bool CompareStandardIoWithNegation(string ioOfElement, byte[] target, byte[] source, System.Text.StringBuilder builder)
		{
			byte[] targetCompare = StandardIoParameter.ExtractImageAt(target, 0);
			byte[] sourceCompare = StandardIoParameter.ExtractImageAt(source, 0);
			
			bool retVal = CompareStandardIo(ioOfElement, targetCompare, sourceCompare, builder, false);
			if(retVal && StandardIoWithNegationParameter.GetNegated(target) != 
				StandardIoWithNegationParameter.GetNegated(source))
			{
				string found = string.Format("Negation flag in image is {0}", StandardIoWithNegationParameter.GetNegated(target).ToString());
				string expected = string.Format("Negation flag in source is {0}", StandardIoWithNegationParameter.GetNegated(source).ToString());
				builder.AppendFormat("{0}: {1}, {2};", ioOfElement, found, expected);
				FireComparerErrorEvent(ioOfElement, found, expected);
				retVal = false;
			}

			return retVal;
		}
		#endregion
		
		#region Link Trace
		/// <summary>
		/// Finds the element that drives a marker in the downloaded image. It searches comparators,
		/// then gates, then logical elements, then timers; the first hit wins and later tables are
		/// not searched. elementNumber ends as -1 when no table has the marker. elementType keeps
		/// the caller's value unless a search assigns it.
		/// </summary>
		private void GetElementTypeAndNumberByMarkerIndexFromImage(int marker, ref TemplateDefinitions.ElementTypes elementType,
			ref int elementNumber)
		{
			elementNumber = GetElementNumberByMarkerIndexFromComparators(_theImage.ValueComparatorImage, marker, ref elementType);
			if(elementNumber == -1)
			{
				elementNumber = GetElementNumberByMarkerIndexFromGates(_theImage.GateImage, marker, ref elementType);
				if(elementNumber == -1)
				{
					elementNumber = GetElementNumberByMarkerIndexFromLogicalElements(_theImage.LogicalElementImage, marker, ref elementType);
					if(elementNumber == -1)
					{
						elementNumber = GetElementNumberByMarkerIndexFromTimers(_theImage.TimerImage, marker, ref elementType);
						// fluss and shutter must be checked elsewhere, because it is not possible to
						// identify the shutter type (up/down) and the different flash-checkbox configurations
						// must be examined, rather than link trace
					}
				}
			}
		}

		/// <summary>
		/// Mirror of the method above for the reference image. Both use the same search order, so a
		/// marker that appears in two tables resolves the same way on both sides.
		/// </summary>
		private void GetElementTypeAndNumberByMarkerIndexFromCheckImage(int marker, ref TemplateDefinitions.ElementTypes elementType,
			ref int elementNumber)
		{
			elementNumber = GetElementNumberByMarkerIndexFromComparators(_compareImage.ValueComparatorImage, marker, ref elementType);
			if(elementNumber == -1)
			{
				elementNumber = GetElementNumberByMarkerIndexFromGates(_compareImage.GateImage, marker, ref elementType);
				if(elementNumber == -1)
				{
					elementNumber = GetElementNumberByMarkerIndexFromLogicalElements(_compareImage.LogicalElementImage, marker, ref elementType);
					if(elementNumber == -1)
					{
						elementNumber = GetElementNumberByMarkerIndexFromTimers(_compareImage.TimerImage, marker, ref elementType);
						// fluss and shutter must be checked elsewhere, because it is not possible to
						// identify the shutter type (up/down) and the different flash-checkbox configurations
						// must be examined, rather than link trace
					}
				}
			}
		}

		/// <summary>
		/// Searches the input table for a marker link and returns the number of the logical element
		/// that owns that input, or -1. elementType is never assigned here.
		/// </summary>
		private int GetElementNumberByMarkerIndexFromLogicalElementInputs(byte[] image, int marker, ref TemplateDefinitions.ElementTypes elementType)
		{
			for(int i = 0; i < (int)DownloadDefinitions.MaxLogicalElements; i++)
			{
				byte[] currentLogicalElementInput = LogicalElementInputParameter.ExtractFromImage(image, i);
				byte[] standardIo = LogicalElementInputParameter.GetInput(currentLogicalElementInput);
				if(StandardIoParameter.GetLinkType(standardIo) == DownloadDefinitions.LinkTypes.Marker &&
					StandardIoParameter.GetElementNumber(standardIo) == marker)
				{
					return LogicalElementInputParameter.GetElementNumber(currentLogicalElementInput);
				}
			}
			
			return -1;
		}

		/// <summary>
		/// Only outputs are searched. The first logical element whose output carries the marker is
		/// returned by its slot index, with type ElementTypeGatter.
		/// </summary>
		private int GetElementNumberByMarkerIndexFromLogicalElements(byte[] image, int marker, ref TemplateDefinitions.ElementTypes elementType)
		{
			for(int i = 0; i < (int)DownloadDefinitions.MaxLogicalElements; i++)
			{
				byte[] currentLogicalElement = LogicalElementParameter.ExtractFromImage(image, i);
				byte[] standardIo = LogicalElementParameter.GetOutput(currentLogicalElement);
				if(StandardIoWithNegationParameter.GetLinkType(standardIo) == DownloadDefinitions.LinkTypes.Marker &&
					StandardIoWithNegationParameter.GetElementNumber(standardIo) == marker)
				{
					elementType = LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter;
					return i;
				}
			}
			
			return -1;
		}

		/// <summary>
		/// Only the right side of each gate is examined when looking for the marker.
		/// </summary>
		private int GetElementNumberByMarkerIndexFromGates(byte[] image, int marker, ref TemplateDefinitions.ElementTypes elementType)
		{
			// number of gate and direction does not matter (gate or bidirectionalgate)
			for(int i = 0; i < (int)DownloadDefinitions.MaxGates; i++)
			{
				byte[] currentGate = GateParameter.ExtractFromImage(image, i);
				byte[] standardIo = GateParameter.GetRightSide(currentGate);
				if(StandardIoWithNegationParameter.GetLinkType(standardIo) == DownloadDefinitions.LinkTypes.Marker &&
					StandardIoWithNegationParameter.GetElementNumber(standardIo) == marker)
				{
					// Byte 9 of the gate record is compared with the bidirectional value to choose
					// between a bidirectional gate and a plain gate.
					if(currentGate[9] == (byte)LogicTimeDefinitions.ParameterDefinitions.GateAdditionalFunction.bidirectional)
					{
						elementType = LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate;
					}
					else
					{
						elementType = LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate;
					}
					return i;
				}
			}
			
			return -1;
		}

		/// <summary>
		/// Searches timer outputs for the marker and returns the slot index of the first match.
		/// </summary>
		private int GetElementNumberByMarkerIndexFromTimers(byte[] image, int marker, ref TemplateDefinitions.ElementTypes elementType)
		{
			for(int i = 0; i < (int)DownloadDefinitions.MaxTimers; i++)
			{
				byte[] currentTimer = TimerParameter.ExtractFromImage(image, i);
				byte[] standardIo = TimerParameter.GetOutput(currentTimer);
				if(StandardIoWithNegationParameter.GetLinkType(standardIo) == DownloadDefinitions.LinkTypes.Marker &&
					StandardIoWithNegationParameter.GetElementNumber(standardIo) == marker)
				{
					// The match is classed as a staircase light only when input and output are
					// both Object links with the same element number. Otherwise it is classed as a
					// timer.
					byte[] timerInput = TimerParameter.GetInput(currentTimer);
					if(StandardIoParameter.GetLinkType(timerInput) == DownloadDefinitions.LinkTypes.Object &&
						StandardIoWithNegationParameter.GetLinkType(standardIo) == DownloadDefinitions.LinkTypes.Object &&
							StandardIoParameter.GetElementNumber(timerInput) == StandardIoWithNegationParameter.GetElementNumber(standardIo))
					{
						elementType = LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight;
					}
					else
					{
						elementType = LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeTimer;
					}
					return i;
				}
			}
				
			return -1;
		}

		/// <summary>
		/// On each comparator, output A is checked before the overflow output. A marker on either
		/// output of comparator 2 therefore returns 2 before any later comparator is looked at.
		/// </summary>
		private int GetElementNumberByMarkerIndexFromComparators(byte[] image, int marker, ref TemplateDefinitions.ElementTypes elementType)
		{
			for(int i = 0; i < (int)DownloadDefinitions.MaxValueComparators; i++)
			{
				byte[] currentValueComparator = ValueComparatorParameter.ExtractFromImage(image, i);
				byte[] standardIo = ValueComparatorParameter.GetOutputA(currentValueComparator);
				if(StandardIoParameter.GetLinkType(standardIo) == DownloadDefinitions.LinkTypes.Marker &&
					StandardIoParameter.GetElementNumber(standardIo) == marker)
				{
					return i;
				}
				standardIo = ValueComparatorParameter.GetOutputOverflow(currentValueComparator);
				if(StandardIoParameter.GetLinkType(standardIo) == DownloadDefinitions.LinkTypes.Marker &&
					StandardIoParameter.GetElementNumber(standardIo) == marker)
				{
					elementType = LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer;
					return i;
				}
			}
			return -1;
		}

		#endregion
		#endregion

		/// <summary>
		/// Cuts named sections out of the reference array. Each getter allocates a new array of
		/// record count times record size and copies into it from the section's base address. Every
		/// access therefore costs a copy, and callers may change the result without affecting the
		/// held array.
		/// </summary>
		public class CompareImageHolder
		{
			/// <summary>
			/// Kept by reference. Later changes to the array passed in show up in the sections
			/// returned afterwards.
			/// </summary>
			private byte[] _theImage;

			public CompareImageHolder(byte[] compareImage)
			{
				_theImage = compareImage;
			}

			public byte[] ExternalInOutImage
			{
				get
				{
					// If the section runs past the end of the held array, Array.Copy throws
					// ArgumentException. The other getters behave the same way.
					byte[] returnImage = 
						new byte[(int)DownloadDefinitions.MaxCommunicationObjects * ExternalInOutParameter.ImageSize];
					System.Array.Copy(_theImage, (long)DownloadDefinitions.BaseAddressObject,
						returnImage, 0, returnImage.GetLength(0));
					return returnImage;
				}
			}

			public byte[] GateImage
			{
				get 
				{
					byte[] returnImage = 
						new byte[(int)DownloadDefinitions.MaxGates * GateParameter.ImageSize];
					System.Array.Copy(_theImage, (long)DownloadDefinitions.BaseAddressGate, 
						returnImage, 0, returnImage.GetLength(0));
					return returnImage;
				}
			}

			public byte[] TimerImage
			{
				get
				{
					byte[] returnImage = 
						new byte[(int)DownloadDefinitions.MaxTimers * TimerParameter.ImageSize];
					System.Array.Copy(_theImage, (long)DownloadDefinitions.BaseAddressTimer, 
						returnImage, 0, returnImage.GetLength(0));
					return returnImage;
				}
			}

			public byte[] ValueComparatorImage
			{
				get 
				{
					byte[] returnImage = 
						new byte[(int)DownloadDefinitions.MaxValueComparators * ValueComparatorParameter.ImageSize];
					System.Array.Copy(_theImage, (long)DownloadDefinitions.BaseAddressValueComparator, 
						returnImage, 0, returnImage.GetLength(0));
					return returnImage;
				}
			}

			public byte[] LogicalElementImage
			{
				get
				{
					byte[] returnImage = 
						new byte[(int)DownloadDefinitions.MaxLogicalElements * LogicalElementParameter.ImageSize];
					System.Array.Copy(_theImage, (long)DownloadDefinitions.BaseAddressLogicalElement, 
						returnImage, 0, returnImage.GetLength(0));
					return returnImage;
				}
			}

			public byte[] LogicalElementInputImage
			{
				get
				{
					byte[] returnImage = 
						new byte[(int)DownloadDefinitions.MaxLogicalElementInputs * LogicalElementInputParameter.ImageSize];
					System.Array.Copy(_theImage, (long)DownloadDefinitions.BaseAddressLogicalElementInput, 
						returnImage, 0, returnImage.GetLength(0));
					return returnImage;
				}
			}
		}

		/// <summary>
		/// Carries one difference. All three strings are set once in the constructor and are
		/// read-only afterwards.
		/// </summary>
		public class ImageComparerErrorEventArgs : System.EventArgs
		{
			private string _elementEffected = string.Empty;
			private string _expectedValue = string.Empty;
			private string _foundValues = string.Empty;

			/// <summary>
			/// The parameter order is found before expected, matching the call in
			/// FireComparerErrorEvent.
			/// </summary>
			public ImageComparerErrorEventArgs(string elementEffected, string foundValues, 
				string expectedValues)
			{
				_elementEffected = elementEffected;
				_expectedValue = expectedValues;
				_foundValues = foundValues;
			}

			public string ElementEffected
			{
				get { return _elementEffected; }
			}

			public string ExpectedValues
			{
				get { return _expectedValue; }
			}

			public string FoundValues
			{
				get { return _foundValues; }
			}
		}

		/// <summary>
		/// Holds one progress text: either a section header ending in a line break, or a per-slot
		/// line starting with a tab and having no line break.
		/// </summary>
		public class ImageComparerProgressDescriptionEventArgs : System.EventArgs
		{
			private string _description = string.Empty;

			public ImageComparerProgressDescriptionEventArgs(string description)
			{
				_description = description;
			}

			public string Description
			{
				get { return _description; }
			}
		}
	}
}
