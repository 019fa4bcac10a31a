/*
 * Waiting screen that counts whole seconds from Start and, after six, loads scene index 1 while
 * drawing a texture and a loading label.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class aguardeV2 : MonoBehaviour
{
	public int seconds;

	public Texture close;

	public string site;

	public virtual void Start()
	{
		this.seconds = 0;
		// Count runs once per second starting immediately, so seconds reaches 6 about six seconds
		// after Start.
		this.InvokeRepeating("Count", 0f, 1f);
	}

	public virtual void Count()
	{
		this.seconds++;
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 400), (float)(Screen.height / 2 - 300), 800f, 500f), this.close, ScaleMode.ScaleToFit, true, 1.6f);
		if (6 == this.seconds)
		{
			Application.LoadLevel(1);
		}
		GUI.color = Color.black;
		GUI.Label(new Rect((float)(Screen.width / 2 - 100), (float)(Screen.height - 50), 200f, 30f), "carregando / loading");
	}

	public virtual void Main()
	{
	}
}
