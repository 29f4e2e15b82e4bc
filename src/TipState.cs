using System;
using System.Collections.Generic;

//-- One help tip: whether it is shown, its prefab, and the tips it needs shown (dependencies) or hidden (exclusions).
[Serializable]
public class TipState
{
	public bool showState;
	public string prefabName;
	public List<ContentFlags> dependencies;
	public List<ContentFlags> exclusions;

	public TipState (bool showState, string prefabName, List<ContentFlags> dependencies)
	{
		this.showState = showState;
		this.prefabName = prefabName;
		this.dependencies = dependencies;
	}

	public TipState (bool showState, string prefabName, List<ContentFlags> dependencies, List<ContentFlags> exclusions) : this(showState, prefabName, dependencies)
	{
		this.exclusions = exclusions;
	}
}
