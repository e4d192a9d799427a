/*
 * Exposes the tree's runtime state to the base Tree through overridden properties, mostly
 * read-only views of private fields that Tick, TickAgent and SetActiveComponent update.
 * SetActiveComponent records which component is running and which subtree, if any, belongs to it.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCT66 : Tree
{
	internal BTBehaviourLibraryNPCT66 () { Core.Init(); }
	
	public override System.Type LibraryActions			{ get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool TickActive					{ get { return tickActive; } }		
	
	/// <summary>
	/// A value of -1 in activeComponent or activeID means nothing is active; TickAgent and
	/// ResetAgent put activeID back to -1 when they finish.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	
	BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	bool resetRequest;
	
	/// <summary>
	/// Stored as the library's context enum; any int is cast without a range check.
	/// </summary>
	public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibraryNPC.ContextType) value; } }
	public override float Frequency { get { return 5; } }
	
	public override int ActiveID 				{ get { return activeID; } }
	public override string ActiveStringParameter		{ get { return activeStringParameter; } }
	public override float ActiveFloatParameter		{ get { return activeFloatParameter; } }
	public override IAgent ActiveAgent 				{ get { return activeAgent; } }
	public override object ActiveData				{ get { return activeData; } }

	public override int LastTicked	 				{ get { return lastTicked; } }
	/// <summary>
	/// Setting the last ticked action or decorator also overwrites lastTicked, so LastTicked
	/// reports whichever was set most recently. For example, after Tick1 sets LastTickedDecorator
	/// to 30, LastTicked reads 30.
	/// </summary>
	public override int LastTickedAction			{ get { return (int) lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value; lastTicked = (int) lastTickedAction; } }
	public override int LastTickedDecorator			{ get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }
	public override float LastTickTime				{ get { return lastTickTime; } }
	public override string Name						{ get { return "NPC/SourceOfLifeAgressive"; } }
	public override string ToString					()	{ return Name; }
	public override int ActiveComponent				{ get { return activeComponent; } }
	public override bool TickInit						{ get { return init; } }
	public override Tree ActiveReferenceTree			{ get { return activeReferenceTree; } }

	public override int DataSize						{ get { return 291; } }
	public override bool DebugAvailable				{ get { return false;} }
	public override byte[] AssetData				{ get { return null;} }
	public override bool Plugged					{ get { return true; } set {} }
	
	void SetActiveComponent (int id)
	{
		activeComponent = id;
		switch (id)
		{
			// Only components 2, 6 and 8 are subtree nodes. Every other id clears
			// activeReferenceTree, so no subtree is reported while a decorator or sequence is
			// active.
			case 6 : { activeReferenceTree = ref6; break; }
			case 8 : { activeReferenceTree = ref8; break; }
			case 2 : { activeReferenceTree = ref2; break; }
			default : { activeReferenceTree = null; break; }
		}
	} // SetActiveComponent
}
