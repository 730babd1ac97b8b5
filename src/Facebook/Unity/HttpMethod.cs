namespace Facebook.Unity {
    using System.Collections.Generic;

    /// <summary>
    /// List of allowed HTTP methods
    /// </summary>
    public enum HttpMethod {
        GET,
        POST,
        DELETE,
    }
}
