using System;
using UnityEngine;

/// <summary>
/// Name field on the name screen: adds the typed characters to the name, a backspace taking the
/// last one off, and shows the name on its text mesh.
/// </summary>
[Serializable]
public class EnterName : MonoBehaviour
{
    public string Name;

    public EnterName()
    {
        Name = string.Empty;
        return;
    }

    public void Update()
    {
        foreach (char typed in Input.inputString)
        {
            if (typed == '\b')
            {
                if (Name.Length != 0)
                {
                    Name = Name.Substring(0, Name.Length - 1);
                }
            }
            else
            {
                Name += typed;
            }
        }
        GetComponent<TextMesh>().text = Name;
    }

    public void Main()
    {
        return;
    }
}
