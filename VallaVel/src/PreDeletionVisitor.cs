/*
 * Clears the inversion flag on a link's end points before the link is deleted; deleting an element
 * changes nothing. One shared instance is handed to LogicRegistry by Register.
 */
using LSGLLogicInterfaces;
using LoggingFramework;

namespace VallaVel
{
  class PreDeletionVisitor : IPreDeletionVisitor
  {
    public static void Register()
    {
      LogicRegistry.Register(s_instance);
    }

    internal PreDeletionVisitor()
    {
    }

    public void VisitThis(IElement willBeDeleted)
    {
    }
    public void VisitThis(ILink willBeDeleted)
    {
      SetPointToNotInverted(willBeDeleted.GetInPoint());
      // The out point is reset only when it has exactly one link, so a point that other links also
      // use keeps its inversion.
      if (willBeDeleted.GetOutPoint().Links.Count == 1)
      {
        SetPointToNotInverted(willBeDeleted.GetOutPoint());
      }
    }

    protected void SetPointToNotInverted(IElementPoint point)
    {
      if (point.Inverted)
      {
        IComand comand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(point, false);
        // If validation fails, the command is not run and only its description is logged.
        ComandResult comandResult = comand.Validate();
        if (comandResult.Result == ComandResult.ResultEnum.Ok)
        {
          comand.Do();
        }
        else
        {
          LogService.Log.LogInfo("cannot invert point because of validation result: " + comandResult.Description);
        }
      }
    }

    static PreDeletionVisitor s_instance = new PreDeletionVisitor();
  }
}
