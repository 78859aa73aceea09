using System;

/// <summary>
/// Back button on the high-score screen: the name screen's back button, loading scene 1.
/// </summary>
[Serializable]
public class HiscoreBackButton : NameBackButton
{
}
