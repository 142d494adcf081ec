/*
 * Int-backed enums for job history outcomes and execution states; with no explicit values, members
 * number from zero in declared order.
 */
namespace Garranix.Tools.ADO
{
  public	enum E_JobHistoryStatus:int
  {
    JobHist_Failed,
    JobHist_Succeeded,
    JobHist_RetryStep,
    JobHist_Cancelled,
    JobHist_InProgress,
    JobHist_Unknown
  }

  public enum E_JobExecutionStatus:int
  {
    JobExec_Unknown,
    JobExec_Executing,
    JobExec_WaitingForThread,
    JobExec_BetweenRetries,
    JobExec_Idle,
    JobExec_Suspended,
    JobExec_WaitingForStepFinish,
    JobExec_PerformingCompletionActions
  }
}
