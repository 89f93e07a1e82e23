@rem Stand-in for the miner, which is not part of this source: it only says so and waits for a key.
@echo This is a stand-in: the miner itself is not part of this source.
@pause
