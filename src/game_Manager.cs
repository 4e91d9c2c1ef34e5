/*
 * Receives reward-video outcomes: a finished one stores "true" under GetReward in PlayerPrefs, and
 * a cancelled one only prints.
 */
using UnityEngine;

public class game_Manager : MonoBehaviour
{
	public static game_Manager instance;

	void Awake()
	{
		instance = this;
	}

	public void GiveRewardOnVideoFinished()
	{
		PlayerPrefs.SetString("GetReward", "true");
		PlayerPrefs.Save();
	}

	public void RewardVideoCanceledPanel()
	{
		print("Reward video cancelled: no reward given.");
	}
}
