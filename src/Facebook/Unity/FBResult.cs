namespace Facebook.Unity {
    /// <summary>
    /// Facebook delegate with a implementation.
    /// </summary>
    public delegate void FacebookDelegate<T>(T result)
        where T : IResult;
}
