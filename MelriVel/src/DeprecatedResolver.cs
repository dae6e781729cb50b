/*
 * Rewrites outdated boot-mode settings in a layout. On every element built from the external-input
 * template, a cold-boot or hot-boot mode of 5 is replaced with the stored default, and
 * HasBeenModified then reports that the layout changed. After a replacement the value no longer
 * equals 5, so running Resolve again changes nothing more.
 */
using System;
using LSGLLogicInternalInterfaces;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;

namespace MelriVel
{
  public class DeprecatedResolver
  {
    public DeprecatedResolver(ILayout layout)
    {
      _layout = layout;
    }
    public void Resolve()
    {
      foreach(IElement element in _layout.GetElements())
      {
        if(element.TemplateId == TemplateDefinitions.s_templateIdExternalIn)
        {
          IParameter parameter = element.GetParameter(ParameterDefinitions.ColdBootModeParameterName);
          // Convert.ToInt32 turns the stored parameter value into a number; a value it cannot
          // convert throws.
          int val = Convert.ToInt32(parameter.Value);
          if(val == s_bootModeWaitForNewValue)
          {
            ((parameter as IParameterInternal).Value) = s_defaultValueInputParameterColdBoot;
            SetModified();
          }
          // The hot-boot mode is checked on its own, so either parameter alone is enough to set
          // the modified flag.
          parameter = element.GetParameter(ParameterDefinitions.HotBootModeParameterName);
          val = Convert.ToInt32(parameter.Value);
          if(val == s_bootModeWaitForNewValue)
          {
            ((parameter as IParameterInternal).Value) = s_defaultValueInputParameterHotBoot;
            SetModified();
          }
        }
      }
    }
    private void SetModified()
    {
      _hasBeenModified = true;
    }
    public bool HasBeenModified
    {
      get
      {
        return _hasBeenModified;
      }
    }
    /// <summary>
    /// False until the first replacement, and nothing in this class sets it back.
    /// </summary>
    private bool _hasBeenModified;
    private static readonly int s_bootModeWaitForNewValue = 5;
    private static readonly string s_defaultValueInputParameterColdBoot = 3.ToString();
    private static readonly string s_defaultValueInputParameterHotBoot = 3.ToString();
    private ILayout _layout;
  }
}
