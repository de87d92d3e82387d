// Replacement for the outside DrFone.OnlineRating.OperateResult: outcome of the last operation, which decides whether the rating prompt may be offered. The UI spells the members several ways; the spellings are equal-valued aliases.
namespace DrFone.OnlineRating
{
    public enum OperateResult
    {
        None = 0,

        Success = 1,
        Successed = Success,
        Succeed = Success,
        opSucceed = Success,
        CleanSuccess = Success,

        Fail = 2,
        Failed = Fail,
        Failure = Fail,
        opFail = Fail,
        CleanFailure = Fail,

        /// <summary>
        /// A data operation that is not rated (e.g. uninstalling apps).
        /// </summary>
        Data = 3,
    }
}
