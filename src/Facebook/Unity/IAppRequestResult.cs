namespace Facebook.Unity {
    using System.Collections.Generic;

    /// <summary>
    /// An interface to define the methods provided by a App Request result.
    /// </summary>
    public interface IAppRequestResult : IResult {
        string RequestID { get; }
        IEnumerable<string> To { get; }
    }
}
