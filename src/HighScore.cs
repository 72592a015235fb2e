/*
 * Inserts a name and score into a ten-slot high-score table kept in PlayerPrefs, highest first.
 * Each slot's keys are its index followed by HScore and HScoreName.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
[Serializable]
public class HighScore : MonoBehaviour
{
	
	public HighScore()
	{
	}
	
	public virtual void AddScore(string name, int score)
	{
		int ScoreKeeper = score;
		string NameKeeper = name;
		int MemoS;
		string MemoN;
		// Walks slots 0 to 9 while carrying a pending entry. A higher score swaps into a slot, and
		// the displaced entry carries on down; an equal score does not displace. Example: with
		// slots 50 and 30, adding 40 leaves 50 in slot 0, puts 40 in slot 1 and moves 30 into slot
		// 2.
		for (int i = 0; i < 10; i++)
		{
			if (PlayerPrefs.HasKey(RuntimeServices.op_Addition(i, "HScore")))
			{
				if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(i, "HScore")) < ScoreKeeper)
				{
					MemoS = PlayerPrefs.GetInt(RuntimeServices.op_Addition(i, "HScore"));
					MemoN = PlayerPrefs.GetString(RuntimeServices.op_Addition(i, "HScoreName"));
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(i, "HScore"), ScoreKeeper);
					PlayerPrefs.SetString(RuntimeServices.op_Addition(i, "HScoreName"), NameKeeper);
					ScoreKeeper = MemoS;
					NameKeeper = MemoN;
				}
			}
			else
			{
				// An empty slot takes the carried entry, and the carry becomes 0 with an empty
				// name. Every later empty slot is then filled with such zero entries.
				PlayerPrefs.SetInt(RuntimeServices.op_Addition(i, "HScore"), ScoreKeeper);
				PlayerPrefs.SetString(RuntimeServices.op_Addition(i, "HScoreName"), NameKeeper);
				ScoreKeeper = 0;
				NameKeeper = string.Empty;
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
}
