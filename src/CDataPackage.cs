/*
 * Extends CByteBuffer with public packet header fields for Lua; every field starts at zero except
 * magic.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CDataPackage : CByteBuffer{

	public byte version = new byte();
	public uint magic = 3221701446u;
	public uint serialno = new uint();
	public uint servantname = new uint();
	public uint checksum = new uint();
	
	public ushort flag = new ushort();
	public int size = new int();
	public int type = new int();
	public int recode = new int();

	
}
