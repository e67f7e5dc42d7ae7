/*
 * Static helpers that classify an AssocStatus or a dragging state into a severity rank or a yes/no
 * answer. Each method compares its input against a few fixed enum values and falls back to 0 or
 * false for every other value.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System.Runtime.InteropServices;

  public sealed class AssocGlobalUtility
  {
    /// <summary>
    /// Ranks the three change statuses: ChangedDirectly gives 3, ChangedTransitively gives 2 and
    /// ChangedNoDifference gives 1. Any other status gives 0, so a higher number means a stronger
    /// request.
    /// </summary>
    public static int EvaluationRequestSeverityLevel(AssocStatus status)
    {
      int result = 0;
      if (status != AssocStatus.ChangedNoDifferenceAssocStatus)
      {
        if (status != AssocStatus.ChangedTransitivelyAssocStatus)
        {
          if (status == AssocStatus.ChangedDirectlyAssocStatus)
          {
            return 3;
          }
          else
          {
            return result;
          }
        }
        return 2;
      }
      return 1;
    }

    /// <summary>
    /// True for exactly the three statuses that EvaluationRequestSeverityLevel ranks above zero, so
    /// a result of true here always matches a rank of 1 to 3 there.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsEvaluationRequest(AssocStatus status)
    {
      bool result = false;
      if (status != AssocStatus.ChangedDirectlyAssocStatus)
      {
        if (status != AssocStatus.ChangedTransitivelyAssocStatus)
        {
          if (status == AssocStatus.ChangedNoDifferenceAssocStatus)
          {
            return true;
          }
          else
          {
            return result;
          }
        }
        return true;
      }
      return true;
    }

    /// <summary>
    /// True only for Erased or Suppressed; every other status gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsToBeSkipped(AssocStatus status)
    {
      bool result = false;
      if (status != AssocStatus.ErasedAssocStatus)
      {
        if (status == AssocStatus.SuppressedAssocStatus)
        {
          return true;
        }
        else
        {
          return result;
        }
      }
      return true;
    }

    /// <summary>
    /// A null callback gives false. Otherwise the result is true only while dragging is at its
    /// first or an intermediate sample.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsDraggingProvidingSubstituteObjects(AssocEvaluationCallback evaluationCallback)
    {
      bool result = false;
      if (evaluationCallback != null)
      {
        // DraggingState is called once and its result is reused for both comparisons.
        AssocDraggingState state = evaluationCallback.DraggingState();
        if (state != AssocDraggingState.FirstSampleAssocDraggingState)
        {
          if (state == AssocDraggingState.IntermediateSampleAssocDraggingState)
          {
            return true;
          }
          else
          {
            return result;
          }
        }
        return true;
      }
      return result;
    }
  }
}
