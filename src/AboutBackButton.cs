using System;

/// <summary>
/// Back button on the about screen: the name screen's back button, loading scene 1.
/// </summary>
[Serializable]
public class AboutBackButton : NameBackButton
{
}
