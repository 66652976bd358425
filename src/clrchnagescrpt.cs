using UnityEngine;

public class clrchnagescrpt : MonoBehaviour
{
	public Texture a;

	public Texture b;

	public Renderer rend;

	public Material RockMat;

	public Material RockMat2;

	public Material RockMat3;

	public Color grey;

	public Color brow;

	private void Start()
	{
		// Below level 11 gets texture a in grey, 11 and up gets b in brown. The edit applies to the
		// shared materials.
		if (PlayerPrefs.GetInt("Level_Number") < 11)
		{
			RockMat.mainTexture = a;
			RockMat.color = grey;
			RockMat2.mainTexture = a;
			RockMat2.color = grey;
			RockMat3.mainTexture = a;
			RockMat3.color = grey;
		}
		if (PlayerPrefs.GetInt("Level_Number") > 10)
		{
			RockMat.mainTexture = b;
			RockMat.color = brow;
			RockMat2.mainTexture = b;
			RockMat2.color = brow;
			RockMat3.mainTexture = b;
			RockMat3.color = brow;
		}
	}

	private void Update()
	{
	}
}
