/*
 * Asset holding one avatar part's mesh, its material and its node names.
 */
using UnityEngine;

public class CAvatarPartMeshInfo : ScriptableObject {
	//存储Mesh部件包含的节点名称
	public string[] content;
	
	//存储Mesh实例
	public Mesh mesh;
	
	//存储Mesh材质
	public Material material;
}
