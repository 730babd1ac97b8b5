namespace Facebook.Unity {
    /// <summary>
    /// A delegate called on hide unity.
    /// </summary>
    /// <param name="isUnityShown">If set to <c>true</c> unity is shown.</param>
    public delegate void HideUnityDelegate(bool isUnityShown);
}
