using UnityEngine;

public class NumControl : MonoBehaviour {

	private bool _init = false;

	private int mscore;

	/// <summary>
	/// The first read loads the saved score from PlayerPrefs; the setter saves the value and
	/// redraws the score text.
	/// </summary>
	private int _score {
		get{
			if(!_init)
			{
				mscore = PlayerPrefs.GetInt("HitShrew_Score", 0);
				_init = true;
			}

			return mscore;
		}
		set{
			mscore = value;
			RedrawUI(mscore);
			SaveScore();
		}
	}

	static NumControl mInstance = null;

	void Awake() {
		mInstance = this;
	}

	void OnDestory() {
		mInstance = null;
	}

	void Start () {
		RedrawUI(_score);
		Invoke("SaveScore", 10f);
	}

	void SaveScore() {
		PlayerPrefs.SetInt("HitShrew_Score", _score);
	}

	/// <summary>
	/// Static access goes through the NumControl whose Awake ran last.
	/// </summary>
	static public int score {
		get{
			return mInstance._score;
		}
		set{
			mInstance._score = value;
		}
	}


	
	void RedrawUI(int num) {
		GetComponentInChildren<TextMesh>().text = "Score: " + num;
	}

}
