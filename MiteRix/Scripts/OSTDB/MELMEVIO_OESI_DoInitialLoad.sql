-- Asks the Open Store for an initial load at the next DataCom run, and reports the request.
UPDATE OSSystem SET DoInitialLoad = 1, InitialLoadRequested = GETDATE()
SELECT SystemId, DoInitialLoad, InitialLoadRequested FROM OSSystem
