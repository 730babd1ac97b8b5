namespace Facebook.Unity {
    using System.Collections.Generic;

    /// <summary>
    /// An interface to define the methods provided by a App Link result.
    /// </summary>
    public interface IAppLinkResult : IResult {
        string Url { get; }
        string TargetUrl { get; }
        string Ref { get; }
        IDictionary<string, object> Extras { get; }
    }
}
