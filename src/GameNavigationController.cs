using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stacks the screens: each state has one panel prefab, and a pushed panel goes on top of those
/// beneath, which stay as they are. The game starts by pushing the main menu.
/// </summary>
public class GameNavigationController : MonoBehaviour {

	public enum GameState { MainMenu, SelectionScene, PrivacyPolicy, SpaPanel, MakeOverPanel, WatchVideoPopup, DressupPanel, FinalPhotoPanel }

	public static GameNavigationController Instance;

	/// <summary>
	/// Indexed by GameState.
	/// </summary>
	public GameObject[] panelPrefabs;
	public List<GameObject> panelStack = new List<GameObject>();
	List<GameState> stateStack = new List<GameState>();

	void Awake () 
	{
		Instance = this;
	}

	void Start () 
	{
		PushPanel(GameState.MainMenu);
	}

	public void PushPanel(GameState state)
	{
		GameObject panel = Instantiate(panelPrefabs[(int)state]);
		panel.transform.parent = transform;
		panel.SetActive(true);
		panelStack.Add(panel);
		stateStack.Add(state);
	}

	/// <summary>
	/// Destroys the top panel and returns the one beneath it.
	/// </summary>
	public GameObject PopPanel()
	{
		Destroy(panelStack[panelStack.Count - 1]);
		panelStack.RemoveAt(panelStack.Count - 1);
		stateStack.RemoveAt(stateStack.Count - 1);
		return panelStack[panelStack.Count - 1];
	}

	/// <summary>
	/// Destroys the panels above the nearest panel of that state.
	/// </summary>
	public void PopMenuToState(GameState state)
	{
		int index = stateStack.LastIndexOf(state);
		while(index >= 0 && panelStack.Count > index + 1)
		{
			PopPanel();
		}
	}
}
