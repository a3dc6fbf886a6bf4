/*
 * Component whose Start and Update do nothing.
 */
using UnityEngine;

public class LevelManager1_1 : MonoBehaviour
{

    void Start()
	{
      
	
	}
	
	
	void Update()
	{
	
	}
}
