/*
 * Serializable data that pairs level objects with skybox materials.
 */
using UnityEngine;

[System.Serializable]
public class MultiPlayerWorlds
{
	public GameObject Level;
	public Material SkyBox;
}
			
[System.Serializable]
public class MultiPlayerPackage
{
	public MultiPlayerWorlds[] Levels;

}
