using UnityEngine;
using System.Collections.Generic;

public class CSceneDepend : MonoBehaviour
{
    public string[] mListProperty;

    public string[] mListTextureName;

    public Material[] mListMaterial;
    
    public Material material;

    private int count = 0;
    // Use this for initialization
    void Start()
    {
        LoadAssetAndSet();
    }

    private void LoadAssetAndSet()
    {
        if (mListMaterial == null || mListMaterial.Length == 0)
        {
            Debug.Log("list is null");
            return;
        }

		// count tracks textures still loading; the callback decrements it and clears the lists
		// when it reaches zero. The loop holds one count itself, so a texture handed back at once
		// from the pool can not clear the lists while the loop still reads them; when every
		// texture comes back at once, the lists are kept.
		count = 1;
        for (int i = 0; i < mListMaterial.Length; i ++)
        {
            material =  mListMaterial[i];
            if (material != null)
            {
                // Texture names and property names pair up by position within each '|'-separated
                // entry, and both arrays must line up with the material array.
                string[] strtexturename = mListTextureName[i].Split('|');
                string[] strpro = mListProperty[i].Split('|');

                for (int j = 0; j < strtexturename.Length; j ++)
                {
                    
                    Texture tex = null;
                    string name = strtexturename[j];

					// Empty names still increment count but never start a load, so count may never
					// reach zero.
					count++;
                    if (!string.IsNullOrEmpty(name))
                    {                      
                        if (tex == null)
                        {
                            List<string> objs = new List<string>();
                            // The material index and property name travel with the request so the
                            // callback knows where to put the texture.
                            objs.Add(i.ToString());
                            objs.Add(strpro[j]);
                            CResourceManager.GetInstance().LoadAsyn(name, new EVENT_ELEMENT(loadMapResoureCb), CResourceManager.priority.sce, objs, false, true, 0, "texture");
                        }
                        else
                        {
                            material.SetTexture(strpro[j], tex);
                        }
                    }
                }
            }   
        }
        count--;
    }

    private void loadMapResoureCb(object obj)
    {
        count--;
        CAssetInfo assetinfo = (CAssetInfo)obj;
        Texture texture = (Texture)(assetinfo.data);
		List<string> msgs = (List<string>)assetinfo.param;
        
        mListMaterial[int.Parse(msgs[0])].SetTexture(msgs[1], texture);


		if (count <= 0) {

			// Once all loads finish the lists are released; a later callback would then index a
			// null array.
			material = null;
			mListProperty = null;
			mListMaterial = null;
			mListTextureName = null;
		}
    }
}
