/*
 * Builds a level's floor at start from two tile prefabs, one tile per integer grid cell at height
 * 0, with the layout chosen by nivel. Level 1 also gives each tile a target height through Cubo
 * and tags it Mover, and Update re-rolls those heights every 20 seconds. Levels 2 to 4 place tiles
 * in fixed shapes, with a coin flip between the two prefabs.
 */
using UnityEngine;

public class CrearMundo : MonoBehaviour {

	public GameObject parte1, parte2;	
	/// <summary>
	/// Only the values 1 to 4 build anything.
	/// </summary>
	public int nivel;
	private float tiempo;

	void Start () {

		if(nivel == 1){
	
			for(int i = 0;i < 25;i++){
				for(int j = 0;j < 20;j++){
					// Integer Random.Range excludes its top value, so puede is 0 to 4. Values 0
					// and 1 give parte1, and 2 and 3 give parte2, each at height 0 or 1. Value 4
					// gives parte1 at height 20, so about one cell in five is raised.
					int puede = Random.Range(0,5);
					if(puede == 0 || puede == 1){
						GameObject temporal = Instantiate(parte1, new Vector3(i,0,j), Quaternion.identity) as GameObject;
						int randAltura = Random.Range(0,2);
						temporal.GetComponent<Cubo>().altura = randAltura;
						temporal.tag = "Mover";
					}else if(puede == 2 || puede == 3){
						GameObject temporal = Instantiate(parte2, new Vector3(i,0,j), Quaternion.identity) as GameObject;
						int randAltura = Random.Range(0,2);
						temporal.GetComponent<Cubo>().altura = randAltura;
						temporal.tag = "Mover";
					}else{
						GameObject temporal = Instantiate(parte1, new Vector3(i,0,j), Quaternion.identity) as GameObject;
						temporal.GetComponent<Cubo>().altura = 20;
						temporal.tag = "Mover";
					}
				}
			}
			tiempo = Time.time;
		}else if(nivel == 2){
			
			for(int i = 0;i < 10;i++){
				for(int j = 0;j < 20;j++){
					// Skips cells where j is above 5 and i is below 7. This leaves a 10 by 6 block
					// plus a strip 3 wide, at i 7 to 9, running up to j 19.
					if(j > 5 && i < 7)
						continue;
					int randObj = Random.Range(0,2);
					if(randObj == 0)
						Instantiate(parte1,new Vector3(i,0,j), Quaternion.identity);
					else
						Instantiate(parte2,new Vector3(i,0,j), Quaternion.identity);
				}
			}
			// A separate line of 8 tiles at x 9, z 28 to 35, followed by a 4 by 4 block at x 8 to
			// 11, z 40 to 43.
			for(int j = 28;j < 36;j++){
				int randObj = Random.Range(0,2);
				if(randObj == 0)
					Instantiate(parte1,new Vector3(9,0,j), Quaternion.identity);
				else
					Instantiate(parte2,new Vector3(9,0,j), Quaternion.identity);
			}
			for(int i = 8;i < 12;i++){
				for(int j = 40;j < 44;j++){
					int randObj = Random.Range(0,2);
					if(randObj == 0)
						Instantiate(parte1,new Vector3(i,0,j), Quaternion.identity);
					else
						Instantiate(parte2,new Vector3(i,0,j), Quaternion.identity);
				}
			}
		}else if(nivel == 3){
			
			// Two 10-tile lines at x 0 and x 5 along z 0 to 9, then a 3 by 3 block at x 4 to 6, z
			// 17 to 19.
			for(int i = 0;i < 10;i++){
				instanciaParteAl(new Vector3(0,0,i));
				instanciaParteAl(new Vector3(5,0,i));
			}
			for(int i = 17;i < 20;i++){
				for(int j = 4;j < 7;j++){
					instanciaParteAl(new Vector3(j,0,i));
				}
			}
			
		}else if(nivel == 4){
			
			// A full 25 by 25 square.
			for(int i = 0;i < 25;i++){
				for(int j = 0;j < 25;j++){
					instanciaParteAl(new Vector3(j,0,i));
				}
			}			
		}
	}
	
	void Update () {
		if(nivel == 1){
			// Every 20 s each Mover tile gets a new height. puede under 4, four chances in five,
			// gives 0 or 1; otherwise the height is 20, with the same odds as in Start.
			if(tiempo < Time.time - 20){
				foreach (GameObject obj in GameObject.FindGameObjectsWithTag ("Mover")){
					int puede = Random.Range(0,5);
					if(puede < 4){
						int randAltura = Random.Range(0,2);
						obj.GetComponent<Cubo>().altura = randAltura;
					}else{
						obj.GetComponent<Cubo>().altura = 20;
					}
				}
				tiempo = Time.time;
			}
		}
	}
	
	/// <summary>
	/// These tiles get no tag and no height, unlike the level 1 tiles.
	/// </summary>
	void instanciaParteAl(Vector3 pos){
		int randObj = Random.Range(0,2);
		if(randObj == 0)
			Instantiate(parte1,pos, Quaternion.identity);
		else
			Instantiate(parte2,pos, Quaternion.identity);
	}
}
